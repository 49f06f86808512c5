/*
 * Shifts this object horizontally against the main camera's x movement, scaled by speed. Each step
 * applies the camera's displacement since the last step and then stores the new camera position.
 */
using UnityEngine;

public class MountainContrainScript : MonoBehaviour
{
    public float speed = 1;
    [Range(0,1)]
    public float delta;
    Vector3 lastCameraPos;

    void Start()
    {
        lastCameraPos = Camera.main.transform.position;
    }

    void FixedUpdate()
    {
        UpdateMountain();
        lastCameraPos = Camera.main.transform.position;
    }
    void UpdateMountain()
    {
        Vector3 cameraPos = Camera.main.transform.position;
        // Example: the camera moves 2 right and speed is 0.5, so the object moves 1 left.
        Vector3 dirMov = cameraPos - lastCameraPos;
        dirMov = dirMov * speed;
        Vector3 mountainPos = transform.position;
        mountainPos.x -= dirMov.x;
        transform.position = mountainPos;
    }
    void AddMountain(float positionX)
    {

    }



}
