/*
 * Drives the example's two scenes through the Play helpers. Each test rebuilds the title on an
 * emptied engine, runs frames with named keys held, then checks the scene, positions, angles,
 * active flags and the captured console lines. Each frame is 0.1 stub seconds, so the distances
 * and angles below are speed times 0.1.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TitlescreenTests
{
    [Fact]
    public void Fire1LoadsTheGame()
    {
        Play.Title();
        Play.Frames(1);
        Assert.Equal("Titelscreen", Engine.scene);
        // The pending scene is loaded at the end of the same Engine.Frame call, so one frame is
        // enough to see the switch.
        Play.Frames(1, "Fire1");
        Assert.Equal("Game", Engine.scene);
    }

    [Fact]
    public void TheGameLoadsByItselfAfterFifteenSeconds()
    {
        Play.Title();
        // Fifteen seconds at 0.1 seconds a frame is 150 frames: the title still shows after 149,
        // and the 150th frame loads the game.
        Play.Frames(149);
        Assert.Equal("Titelscreen", Engine.scene);
        Play.Frames(1);
        Assert.Equal("Game", Engine.scene);
    }
}

public class AudioManagerTests
{
    [Fact]
    public void EachSoundGetsASourceAndTheThemePlaysAtStart()
    {
        Play.Title();
        Play.Frames(1);
        var manager = AudioManager.instance;
        Assert.Equal(manager.gameObject, manager.sounds[1].source.gameObject);
        Assert.Equal(new[] { "theme", "horn" }, manager.sounds.Select(s => s.source.clip.name));
        Assert.True(manager.sounds[0].source.loop);
        // The first frame wakes and starts the manager, so the theme line is the first line in the
        // output starting with "play".
        Assert.Equal("play theme volume 0.5 pitch 1", Regex.Match(Play.output.ToString(), "play .*").Value.Trim());
    }

    [Fact]
    public void ItOutlivesASceneLoadAndASecondOneDestroysItself()
    {
        Play.Game();
        var manager = AudioManager.instance;
        // Space returns to the title. The kept manager survives Load, and the title builds a
        // second AudioManager whose scripts run on the next frame.
        Play.Frames(1, "space");
        Assert.Equal("Titelscreen", Engine.scene);
        var second = Engine.objects.Last(o => o.name == "AudioManager").GetComponent<AudioManager>();
        Play.Frames(1);
        Assert.All(second.sounds, s => Assert.Null(s.source));
        Assert.Same(manager, AudioManager.instance);
        Assert.Single(Engine.objects, o => o.GetComponent<AudioManager>() != null);
        Assert.Single(Regex.Matches(Play.output.ToString(), "play theme"));
    }

    [Fact]
    public void PlayFindsASoundByNameAndWarnsOfAnUnknownOne()
    {
        Play.Title();
        Play.Frames(1);
        AudioManager.instance.Play("horn");
        AudioManager.instance.Play("bell");
        Assert.Contains("play horn volume 0.8 pitch 1.2", Play.output.ToString());
        Assert.Contains("warning: Sound \"bell\" not found", Play.output.ToString());
        // There are two play lines in all, the theme from the first frame and the horn; the
        // unknown name adds only a warning.
        Assert.Equal(2, Regex.Matches(Play.output.ToString(), "play ").Count);
    }

    [Fact]
    public void SetVolumeChangesTheSoundsOfOneTypeOnly()
    {
        Play.Title();
        Play.Frames(1);
        AudioManager.instance.setVolume(0.2f, Sound.SoundType.Background);
        Assert.Equal(0.5f, AudioManager.instance.sounds[0].source.volume);
        Assert.Equal(0.2f, AudioManager.instance.sounds[1].source.volume);
    }
}

public class MovementTests
{
    [Fact]
    public void ThePlayerWalksTheWayItFacesAndTurnsWithTheKeys()
    {
        Play.Game();
        var player = Play.Find("Player").transform;
        var animator = player.gameObject.GetComponent<Animator>();
        Play.Frames(1, "w");
        Assert.Equal(0.5f, player.position.y, 3);
        Assert.True(animator.GetBool("straight"));
        Play.Frames(1);
        Assert.False(animator.GetBool("straight"));
        Play.Frames(1, "d");
        Play.Frames(1, "right");
        // A turn speed of 450 times 0.1 is 45 degrees a frame, and two clockwise frames from 0
        // wrap through Rotate to 270.
        Assert.Equal(270f, player.eulerAngles.z, 3);
        Play.Frames(1, "up");
        // Facing 270 degrees, a step of 0.5 along the local y axis becomes +0.5 on x and 0 on y in
        // Translate, taking the player from (0, 0.5) to (0.5, 0.5).
        Assert.Equal(0.5f, player.position.x, 3);
        Assert.Equal(0.5f, player.position.y, 3);
        Play.Frames(1, "a");
        Play.Frames(1, "left");
        Assert.Equal(0f, player.eulerAngles.z % 360f, 3);
    }

    [Fact]
    public void AutoMovmentMovesAndTurnsWithTheSameKeys()
    {
        Play.Game();
        var auto = Play.Find("AutoMover").transform;
        Play.Frames(1, "up");
        // The mover starts at y -8, so one frame of up is a 0.2 step; a and d turn it by 10
        // degrees.
        Assert.Equal(-7.8f, auto.position.y, 3);
        Play.Frames(1, "a");
        Assert.Equal(10f, auto.eulerAngles.z, 3);
        Play.Frames(1, "d");
        Assert.Equal(0f, auto.eulerAngles.z, 3);
    }
}

public class CarTests
{
    [Theory]
    [InlineData("Car", 5f, 0.1f)]
    [InlineData("Car1", 6f, 0.05f)]
    [InlineData("Car2", 6f, 0.05f)]
    public void ACarPatrolsBetweenItsPointsTurningRoundAtTheEnds(string name, float end, float step)
    {
        Play.Game();
        var car = Play.Find(name).transform;
        float Along() => name == "Car" ? car.position.x : car.position.y;
        float before = Along();
        Play.Frames(1);
        Assert.Equal(step, Along() - before, 3);
        // A turn to 180 degrees marks the far end, which must lie within one step of end.
        Play.FramesUntil(() => car.eulerAngles.z == 180f);
        Assert.InRange(Along(), end - step, end + step);
        before = Along();
        Play.Frames(1);
        Assert.Equal(-step, Along() - before, 3);
        // The left side reads before first, then the assignment stores the new position, so the
        // loop stops on the first frame the car moves back, at the near end.
        Play.FramesUntil(() => before < (before = Along()));
        Assert.InRange(Along(), -end - step, -end + step);
    }

    [Theory]
    [InlineData("Player", true)]
    [InlineData("Rock", false)]
    public void OnlyThePlayerStopsACarWhichHonksUntilTheWayIsClear(string blocker, bool stops)
    {
        Play.Game();
        var player = Play.Find("Player");
        // Only the name changes and the tag stays Player, so the Rock case shows that whether the
        // car stops depends on the name.
        player.name = blocker;
        // The car starts at x -4 moving right, and size-1 boxes overlap when their centres are
        // under 1 apart, so the blocker at x -3 is touched once the car reaches -3.9.
        player.transform.position = new Vector3(-3, -2, 0);
        var car = Play.Find("Car").transform;
        Play.Frames(12);
        Assert.Equal(stops, car.position.x < -3.85f);
        Assert.Equal(stops, Play.output.ToString().Contains("play horn volume 0.8 pitch 1.2"));
        Assert.Equal(stops, Play.output.ToString().Contains("Hup!"));
        player.transform.position = new Vector3(0, 0, 0);
        Play.Frames(2);
        Assert.True(car.position.x > -3.85f);
    }
}

public class EndTests
{
    [Theory]
    [InlineData("House", "End")]
    [InlineData("House1", "End1")]
    [InlineData("House2", "End2")]
    [InlineData("House3", "End3")]
    public void EnteringAHouseShowsItsEndAndSpaceGoesBackToTheTitleForANewRound(string house, string end)
    {
        Play.Game();
        Play.Frames(1);
        Assert.False(Play.Find(end).activeSelf);
        Play.Find("Player").transform.position = Play.Find(house).transform.position;
        Play.Frames(2);
        Assert.True(Play.Find(end).activeSelf);
        Assert.Single(new[] { "End", "End1", "End2", "End3" }, name => Play.Find(name).activeSelf);
        Assert.True(Play.Find("EndUI").GetComponent<Canvas>().enabled);
        foreach (var other in new[] { "House", "House1", "House2", "House3" }.Where(name => name != house))
        {
            Object.Destroy(Play.Find(other));
        }
        Play.Frames(1, "space");
        Assert.Equal("Titelscreen", Engine.scene);
        // Fire1 loads a fresh Game, and the next frame starts its scripts, which must leave End
        // hidden again.
        Play.Frames(1, "Fire1");
        Play.Frames(1);
        Assert.False(Play.Find(end).activeSelf);
    }

    [Fact]
    public void TheNpcThinksWhileThePlayerIsNear()
    {
        Play.Game();
        // Two frames of a turn the player 90 degrees, and eight frames of w take it to x -4. That
        // is 1 from the NPC, inside the 1.5 at which their boxes overlap.
        Play.Frames(2, "a");
        Play.Frames(8, "w");
        Play.Frames(1);
        Assert.True(Play.Find("Thought").activeSelf);
        // Four frames of d turn the player to 270 degrees, and two of w carry it back to x -3, 2
        // from the NPC, so the contact ends.
        Play.Frames(4, "d");
        Play.Frames(2, "w");
        Assert.False(Play.Find("Thought").activeSelf);
    }

    [Fact]
    public void PickupsFillTheFreeSlotsAndLightTheirPicturesUntilTheInventoryIsFull()
    {
        Play.Game();
        Play.Find("Car").transform.position = Play.Find("03").transform.position;
        Play.Frames(1);
        // Fourteen frames at 0.5 carry the player from y 0 to 7, across the pickups at y 3, 5 and
        // 7. With both slots taken, the last pickup stays.
        Play.Frames(14, "w");
        var ui = Play.Find("EndUI").GetComponent<UiAppear>();
        Assert.Equal(new[] { true, true }, Play.Find("Player").GetComponent<Inventory>().isFull);
        Assert.Equal(new[] { "Slot1", "Slot2" }, Engine.objects.Where(o => o.name == "ItemButton(Clone)").Select(o => o.transform.parent.gameObject.name));
        Assert.Equal(new[] { "03" }, Engine.objects.Where(o => o.GetComponent<Pickup>() != null).Select(o => o.name));
        Assert.Equal(2, Pickup.count);
        Assert.True(ui.img01.enabled && ui.img02.enabled);
        Assert.False(ui.img03.enabled);
    }

    [Fact]
    public void TheEndUiStartsHidden()
    {
        Play.Game();
        var ui = Play.Find("EndUI").GetComponent<UiAppear>();
        Play.Frames(1);
        Assert.False(ui.canvas.enabled);
        Assert.All(Enumerable.Range(1, 15), i => Assert.False(Play.Find("Img" + i.ToString("00")).GetComponent<UnityEngine.UI.Image>().enabled));
    }
}
