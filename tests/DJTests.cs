/*
 * Drives DJ through Host actions and compares the Music line after each one. The tests check which
 * sources play, and at what volume, as the stage, level and scene change and as frames pass.
 */
using System;
using UnityEngine;
using Xunit;

// The example's clips are 3 s long, and each action runs one frame of 1/60 s.
public class DJTests
{
    /// <summary>
    /// All five hellway sources at volume 0, which a fresh Host is expected to show after one
    /// second with no stage set.
    /// </summary>
    private const string Layers = "hellwayLayer1Tier1Intro 0, hellwayLayer1Tier1Loop 0, hellwayLayer1Tier2Loop 0, hellwayLayer2Tier3Intro 0, hellwayLayer2Tier3Loop 0";
    /// <summary>
    /// Fire and ambient play at half volume. The trailing separator lets a test append the hellway
    /// part.
    /// </summary>
    private const string Loops = "playing: fireLoop 0.5, ambientLoop 0.5, ";

    [Fact]
    public void StageOnePlaysTheTierOneIntroFromZeroThenItsLoop()
    {
        Host host = new Host();
        Assert.Equal("playing: " + Layers, host.Act("wait 1"));

        Assert.Equal(Loops + "hellwayLayer1Tier1Intro 1", host.Act("stage 1"));
        // Stage 1 ran exactly one frame, so the intro is expected to have restarted from zero,
        // with its time at 1/60 s to four places.
        Assert.Equal(Host.FrameTime, host.Source("hellwayLayer1Tier1Intro").time, 4);

        // 3.1 s is 186 frames, which is past the 3 s intro, so its loop takes over. A further 3 s
        // shows that the loop keeps playing.
        Assert.Equal(Loops + "hellwayLayer1Tier1Loop 1", host.Act("wait 3.1"));
        Assert.Equal(Loops + "hellwayLayer1Tier1Loop 1", host.Act("wait 3"));
    }

    [Fact]
    public void StageTwoMovesThroughTheTiersByLevel()
    {
        Host host = new Host();
        host.Act("stage 1");
        host.Act("wait 3.1");
        host.Act("stage 2");

        Assert.Equal(Loops + "hellwayLayer1Tier1Loop 1", host.Act("level 1"));
        // Level 4 changes nothing in its own frame. The tier two loop is expected only one clip
        // length, 180 frames, later.
        Assert.Equal(Loops + "hellwayLayer1Tier1Loop 1", host.Act("level 4"));
        Assert.Equal(Loops + "hellwayLayer1Tier2Loop 1", host.Act("wait 3"));
        Assert.Equal(Loops + "hellwayLayer1Tier2Loop 1", host.Act("wait 3"));

        Assert.Equal(Loops + "hellwayLayer1Tier2Loop 1", host.Act("level 9"));
        // Level 9 adds the second layer's intro beside tier two, and then that layer's loop, whose
        // time must match tier two's.
        Assert.Equal(Loops + "hellwayLayer1Tier2Loop 1, hellwayLayer2Tier3Intro 1", host.Act("wait 3"));
        Assert.Equal(Loops + "hellwayLayer1Tier2Loop 1, hellwayLayer2Tier3Loop 1", host.Act("wait 3"));
        Assert.Equal(host.Source("hellwayLayer2Tier3Loop").time, host.Source("hellwayLayer1Tier2Loop").time, 4);
    }

    [Fact]
    public void ResultScenesDuckTheMusicAndPlayTheirClipOnceWithinFourSeconds()
    {
        Host host = new Host();
        host.Act("stage 1");
        host.Act("stage 2");
        host.Act("level 1");

        // stage 1, stage 2 and level 1 ran in three consecutive frames. Game over mutes fire and
        // ambient, ducks the music to 0.25 and plays gameOver at full volume.
        Assert.Equal("playing: fireLoop 0, ambientLoop 0, gameOver 1, hellwayLayer1Tier1Intro 0.25", host.Act("scene GameOver"));
        host.Act("wait 3.5");
        Assert.Equal("playing: fireLoop 0, ambientLoop 0, hellwayLayer1Tier1Loop 0.25", host.Act("scene YouWon"));
        // After 3.5 s the 3 s gameOver clip has ended. youWon is expected not in the frame of the
        // scene change but within the next 36 frames.
        Assert.Equal("playing: fireLoop 0, ambientLoop 0, youWon 1, hellwayLayer1Tier1Loop 0.25", host.Act("wait 0.6"));

        foreach (string scene in new[] { "Round", "Shop", "Reward", "PreYouWon", "PreGameOver" })
        {
            host.Act("scene YouWon");
            // Leaving YouWon for any other scene restores the full and half volumes, while youWon
            // keeps playing.
            Assert.Equal(Loops + "youWon 1, hellwayLayer1Tier1Loop 1", host.Act("scene " + scene));
        }
    }

    [Fact]
    public void StageThreeStopsTheMusicAndStageFivePlaysTheLastClipThenQuits()
    {
        Host host = new Host();
        bool quit = false;
        Action quitting = () => quit = true;
        Application.quitting += quitting;

        host.Act("stage 1");
        Assert.Equal("playing: nothing", host.Act("stage 3"));
        Assert.Equal("playing: degreeOfHardness 1", host.Act("stage 5"));
        // Stage 5 ran one frame and this wait runs 174 more, 175 in all, short of the 180 frames
        // of the 3 s clip. The next 12 frames pass the end of the clip.
        host.Act("wait 2.9");
        Assert.False(quit);
        Assert.Equal("playing: nothing", host.Act("wait 0.2"));
        Assert.True(quit);
        Assert.Equal("playing: nothing", host.Act("wait 3"));

        // quitting is static, so the handler is removed to keep it out of later tests.
        Application.quitting -= quitting;
    }
}
