/*
 * Drives the game through Program.Build and Program.Play: each test builds a scene, feeds it lines
 * of keys or words, and checks positions, console output or the loaded scene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class: the stand-in holds static state, so the tests run one at a time, each on a fresh scene.
public class GameTests
{
    static void Play(params string[] lines)
    {
        foreach (var line in lines)
        {
            // A false result means Program rejected the line, so an unaccepted line fails the test
            // at once.
            Assert.True(Program.Play(line));
        }
    }

    static void At(Component c, float x, float y)
    {
        // Both values are rounded to three decimals, so float drift such as 0.1f + 0.2f still
        // matches 0.3.
        Assert.Equal(x, c.transform.position.x, 3);
        Assert.Equal(y, c.transform.position.y, 3);
    }

    [Fact]
    public void FreeModeMovesAtSpeedHalvedByShiftWithinBounds()
    {
        Program.Build("libre");
        Play("LeftShift D", "D", "Z");
        // The expected values give 0.1 per frame with shift and 0.2 without, so x is 0.1 + 0.2 =
        // 0.3 and Z gives y 0.2.
        At(Program.ship, 0.3f, 0.2f);
        Program.ship.transform.position = new Vector3(18.9f, -4.9f);
        Play("D S");
        // From (18.9, -4.9) another 0.2 each way would reach (19.1, -5.1), but the ship stops at
        // the bounds 19 and -5.
        At(Program.ship, 19f, -5f);
    }

    [Fact]
    public void LaneModeJumpsOncePerPressWithinBounds()
    {
        Program.Build(null);
        Play("D", "D", "Z", "", "RightArrow");
        // D held over two frames counts once and RightArrow after a release counts again, so x is
        // 2 + 2 = 4, while Z leaves y at 0.
        At(Program.ship, 4f, 0f);
        Program.ship.transform.position = new Vector3(18f, 0f);
        Play("D");
        // A press from 18 would give 20, but the ship stops at 19.
        At(Program.ship, 19f, 0f);
    }

    [Fact]
    public void HitLogsTheTagAndOnlyTheExactEnnemyTagHurts()
    {
        Program.Build(null);
        var output = new StringWriter();
        Console.SetOut(output);
        Play("hit ennemy", "hit Ennemy");
        Assert.Equal("ennemy\naoutch !\nEnnemy\n", output.ToString());
    }

    [Fact]
    public void LaunchedBlockRisesUntilBumpedAndTheNextWaits()
    {
        Program.Build(null);
        Play("", "", "Z", "", "");
        At(Program.blocks[0], 0f, 6.36f);
        for (int i = 0; i < 27; i++)
        {
            Play("");
        }
        At(Program.blocks[1], 0f, 0f);
        Play("D", "bump 0", "");
        At(Program.blocks[1], 2f, 6f);
        At(Program.blocks[0], 0f, 16.44f);
        Program.Build(null);
        Play("", "");
        // Z falls in a frame with no physics step and the next frame runs two, and the block must
        // still reach 6.36, as in the run above.
        Engine.Frame(new[] { KeyCode.Z }, 0);
        Engine.Frame(new KeyCode[0], 2);
        At(Program.blocks[0], 0f, 6.36f);
    }

    [Fact]
    public void ParkedBlockLeavesAndTheNextComesOverTheShip()
    {
        Program.Build(null);
        Play("", "", "S", "");
        // S sends the block to (-40, -50), and the next parked block goes 2 further left, to -42.
        At(Program.blocks[0], -40f, -50f);
        Play("", "S", "");
        At(Program.blocks[1], -42f, -50f);
        Play("", "");
        At(Program.blocks[2], 0f, 6f);
    }

    [Fact]
    public void FadeLoadsTheSceneOnceFull()
    {
        Program.Build(null);
        Program.button.GoFade();
        Play("", "", "", "", "", "", "", "");
        Assert.Equal("Scene1", SceneManager.activeScene);
        Play("", "");
        Assert.Equal("Scene2", SceneManager.activeScene);
    }

    [Fact]
    public void UnknownWordIsNotPlayed()
    {
        Program.Build(null);
        // The unknown word rejects the whole line, so the D in it does not move the ship either.
        Assert.False(Program.Play("D jump"));
        At(Program.ship, 0f, 0f);
    }
}
