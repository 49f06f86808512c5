/*
 * Feeds Player.Main scripted lines and matches its whole console output, with the final rated flag
 * appended, against a regular expression. Each case first resets the sound and rated flags, which
 * persist as statics, then swaps Console input and output; semicolons become line breaks, so each
 * part is one typed line and runs its own frames. Patterns look at successive output blocks, one
 * per line, so a case can check state before and after a click.
 */
using System;
using System.IO;
using Xunit;

// One class: the tests share static state, so none run at once.
public class GameTests
{
    /// <summary>
    /// Missions presses Play on the menu canvas; Game follows it by pressing mission button 1.
    /// </summary>
    const string Missions = "MainMenuCanvasScript.ButtonPlayClicked;", Game = Missions + "SelectMissionScript.ButtonClicked 1;";

    // What the player sees after typing the lines, the pages opened and whether rated.
    [Theory]
    [InlineData("wait 2;wait 2", @"IconPress .*=0\.[5-9].*/0\.7 [\s\S]*IconPress .*/1 ")]
    [InlineData("MainMenuCanvasScript.ButtonSoundClicked;MainMenuCanvasScript.ButtonSoundClicked", @"_off[\s\S]*volume=0\n[\s\S]*_on[\s\S]*volume=1\n")]
    [InlineData("MainMenuCanvasScript.ButtonFacebookClicked;MainMenuCanvasScript.ButtonRateClicked", @"^https://www\.facebook\.com/sharer/\S*Play%20with%20me%21%21\n[^:]*\nmarket://details\?id=\S+\n[\s\S]*rated=True")]
    [InlineData("key Escape;MainMenuCanvasScript.ButtonPlayClicked", @"^Canvas(?![\s\S]*Mission)")]
    [InlineData(Missions + "wait 0.48;wait 0.52;wait 1;SelectMissionScript.ButtonClicked 2;SelectMissionScript.ButtonBackClicked",
        @"n2 .* scale=0\n[\s\S]*n2 .* scale=0\.[45][\s\S]*n2 .* scale=1\n.*\nt.*\nSelectMission .*\n(M.*\n){3}t.*\nCanvas ")]
    [InlineData(Game + "camera 2;camera 4", "Mountain shown x=-3 ")]
    [InlineData(Game + "GamePlayControlScript.ButtonPauseClicked;PauseBannerScript.ButtonResumeClicked;GamePlayControlScript.ButtonPauseClicked;PauseBannerScript.ButtonSoundClicked;PauseBannerScript.ButtonSoundClicked;PauseBannerScript.ButtonMainMenuClicked",
        @"r shown.*\nControl hidden.*\ntimeScale=0 [\s\S]*r hidden.*\nControl shown.*\ntimeScale=1 [\s\S]*OFF\n.*\n.*volume=0\n[\s\S]*ON\n.*\n.*volume=1\nCanvas [\s\S]*timeScale=1 ")]
    [InlineData("RatePannelScript.ButtonClicked false", @"^(?![\s\S]*(RatePannel|market))[\s\S]*rated=True")]
    [InlineData("RatePannelScript.ButtonClicked true", @"^(?![\s\S]*RatePannel)market:[\s\S]*rated=True")]
    public void Job(string lines, string seen)
    {
        Common.IsSoundOn = true;
        Common.IsRated = false;
        StringWriter output = new();
        Console.SetOut(output);
        Console.SetIn(new StringReader(lines.Replace(';', '\n')));
        // Returns when the reader runs out of lines or quitting fires.
        Player.Main();
        Assert.Matches(seen, output + "rated=" + Common.IsRated);
    }
}
