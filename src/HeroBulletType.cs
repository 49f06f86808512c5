/*
 * Declares an enum of six single-letter values for hero bullet types.
 */
using UnityEngine;

public enum HeroBulletType { N, M, F, S, L, R }
