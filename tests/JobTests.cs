/*
 * Each test builds a fresh Host, with or without a gyroscope and an ad to fill, types commands
 * through Run and checks the returned status lines by prefix, suffix or substring.
 */
using System.Linq;
using Xunit;

// The stand-ins hold static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts Program at the scene First and types the host's commands, as a person would.
public class JobTests
{
    // Returns the line shown at the start, then the line after each command.
    static string[] Play(bool gyroscope, bool adToFill, params string[] commands)
    {
        var host = new Host(gyroscope, adToFill);
        // Element 0 is the line after construction and element i the line after commands[i - 1];
        // ToArray runs the commands in order.
        return new[] { host.Status() }.Concat(commands.Select(host.Run)).ToArray();
    }

    [Fact]
    public void StartLoadsTheMenuOrWithoutGyroscopeTheFlatMenuWithVROff()
    {
        Assert.Equal("loaded First > Menu | VR on", Play(true, true)[0]);
        Assert.Equal("loaded First > Menu2d | VR off", Play(false, true)[0]);
    }

    [Fact]
    public void MenuRatesPlaysTheHoverSoundAndQuitsOnEscape()
    {
        var lines = Play(true, true, "Rate", "PlayHoverSound", "escape");
        // lines[1] follows Rate, lines[2] PlayHoverSound and lines[3] escape.
        Assert.EndsWith("opened https://play.google.com/store/apps/details?id=com.example.paradise.island", lines[1]);
        Assert.EndsWith("sound HoverSound", lines[2]);
        Assert.EndsWith("quit", lines[3]);
    }

    [Fact]
    public void PlayVRSceneLoadsVideoAndTracksTheHeadOnlyWithAGyroscope()
    {
        var vr = Play(true, true, "PlayVRScene")[1];
        Assert.StartsWith("loaded Video | VR on |", vr);
        Assert.EndsWith("tracking position True rotation True", vr);
        var flat = Play(false, true, "PlayVRScene")[1];
        // Without a gyroscope VR stays on but with the cardboard device loaded, and head tracking
        // is off.
        Assert.StartsWith("loaded Video | VR on cardboard |", flat);
        Assert.EndsWith("tracking position False rotation False", flat);
    }

    [Fact]
    public void PlaybackStartsTwoSecondsAfterTheVideoSceneLoads()
    {
        // 1.875 s is 15 frames, so the Invoke due two seconds after loading has not yet run; the
        // 16th frame reaches exactly 2 s, since sums of 0.125 are exact in a float.
        var lines = Play(true, true, "PlayVRScene", "wait 1.875", "wait 0.125");
        Assert.Contains("video paused 0 | Canvas1 shown | ad Ready", lines[2]);
        Assert.Contains("video playing", lines[3]);
    }

    [Fact]
    public void VideoEndShowsTheAdOrWithoutOneReloadsVideo()
    {
        // Playing from the 16th frame on, the video gains 0.125 s per frame and reaches its 30 s
        // length before the 256 frames of wait 32 end.
        var lines = Play(true, true, "PlayVRScene", "wait 32", "ad done");
        Assert.Contains("video paused 30 | Canvas2 shown | ad Showing", lines[2]);
        Assert.StartsWith("loaded First > Menu |", lines[3]);
        Assert.StartsWith("loaded Video |", Play(true, false, "PlayVRScene", "wait 32")[2]);
    }

    [Fact]
    public void ExitShowsTheAdOrWithoutOneLoadsFirst()
    {
        var lines = Play(true, true, "PlayVRScene", "wait 3", "Exit", "ad fail");
        // wait 3 runs 24 frames, 9 of them with the video playing, so 9 × 0.125 gives 1.125 s
        // after Exit.
        Assert.Contains("video paused 1.125 | Canvas2 shown | ad Showing", lines[3]);
        Assert.StartsWith("loaded First > Menu |", lines[4]);
        Assert.StartsWith("loaded First > Menu |", Play(true, false, "PlayVRScene", "Exit")[2]);
    }

    [Fact]
    public void AdFailureLoadsFirstOnlyAfterTheVideoEnded()
    {
        Assert.Contains("video playing", Play(true, false, "PlayVRScene", "wait 3")[2]);
        Assert.StartsWith("loaded First > Menu |", Play(true, true, "PlayVRScene", "wait 32", "ad fail")[3]);
    }

    [Fact]
    public void EscapeInVideoLoadsFirstUnlessTheAdShows()
    {
        Assert.StartsWith("loaded First > Menu2d | VR off", Play(false, true, "PlayVRScene", "escape")[2]);
        // While the ad shows, escape loads no scene, so the line reports "in Video".
        Assert.StartsWith("in Video", Play(true, true, "PlayVRScene", "Exit", "escape")[3]);
    }

    [Fact]
    public void ExitOnErrorReloadsVideo()
    {
        Assert.StartsWith("loaded Video |", Play(true, true, "PlayVRScene", "ExitOnError")[2]);
    }
}
