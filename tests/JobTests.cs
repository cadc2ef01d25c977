/*
 * Runs the built game as a separate process for each test, feeds it typed lines and checks what it
 * prints. Pixels divide by 100 into world units, so "200 100" puts the mouse at (2, 1), and scene
 * objects sit at y = 3.
 */
using System.Diagnostics;
using Xunit;

public class JobTests
{
    static string Run(string input)
    {
        Process game = Process.Start(new ProcessStartInfo("dotnet", "Game.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(input);
        // Closing input makes the game's ReadLine return null, so its loop ends and ReadToEnd can
        // finish.
        game.StandardInput.Close();
        return game.StandardOutput.ReadToEnd();
    }

    [Fact]
    public void CursorFollowsMouse() => Assert.EndsWith("cursor (2, 1)\n", Run("200 100\n"));

    [Fact]
    public void InfoClickPlaysSound() => Assert.Contains("click\nInfo\nplay Info\n", Run("600 300 click\n"));

    /// <summary>
    /// The expected output shows the click on BadObject at (2, 3) stopping nothing, while the later
    /// click on GoodObject at (4, 3) stops the animators and BadNoise.
    /// </summary>
    [Fact]
    public void OnlyTheGoodClickStopsAnimatorsAndNoise() => Assert.Contains(
        "click\nobject\nInstantiate Vibration\nvignette intensity = 0.5\ncursor (2, 3)\n"
        + "Destroy Vibration(Clone)\nvignette intensity = 0\ncursor (2, 1)\n"
        + "click\nobject\nStop\nBlackUp stopAnimation = True\nBlackDown stopAnimation = True\n"
        + "BadObject stopAnimation = True\nGoodObject stopAnimation = True\nstop BadNoise\n", Run("200 300 click\n200 100 click\n400 300 click\n"));

    [Fact]
    public void HoverShowsVibrationAndOnlyBadClosesVignette() => Assert.EndsWith("Instantiate Vibration\nvignette intensity = 0.5\ncursor (2, 3)\n"
        + "Destroy Vibration(Clone)\nvignette intensity = 0\ncursor (1, 1)\nInstantiate Vibration\ncursor (4, 3)\n", Run("200 300\n100 100\n400 300\n"));

    [Fact]
    public void VignetteStartsEnabledAtZero() => Assert.Contains("vignette enabled = True\nvignette intensity = 0\n", Run("0 0\n"));

    /// <summary>
    /// "wait 10" runs 100 frames of 0.1 s before the scene change and Quit are expected.
    /// </summary>
    [Fact]
    public void ScenesPassAndLastQuits() => Assert.Matches("BlackDown Fechar = True\nBlackUp Fechar = True\nLoadScene 1(.*\n)*Quit\n$", Run("wait 10\n0 0\n"));

    [Fact]
    public void SoundTrackKeptAndCopyDestroyed() => Assert.Contains("LoadScene 1, kept: SoundTrack\nplay BadNoise\nplay SoundTrack\n"
        + "vignette enabled = True\nvignette intensity = 0\nDestroy SoundTrack\n", Run("wait 5\n"));
}
