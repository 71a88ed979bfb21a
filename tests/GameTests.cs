/*
 * Plays the game through Game.Command, as lines typed at the console would, and checks the printed
 * screen line. The constructor reloads the scene before each test. Run feeds lines in order and
 * keeps only the last screen, and Drop waits for a cube and drags it to a bin chosen by its
 * colour.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests() => Game.Load();

    /// <summary>
    /// Aggregate ignores earlier screens and returns the last one.
    /// </summary>
    static string Run(params string[] lines) => lines.Aggregate("", (screen, line) => Game.Command(line));

    // Drops the next cube, miss bins past its own.
    static string Drop(int miss)
    {
        Run("wait 80");
        // Template order gives the bin index. A Green cube is 3, and with miss 1, 4 % 4 * 4 - 6 =
        // -6, the blue box.
        int bin = "BRYG".IndexOf(Game.With<movemouse>()[0].name[0]) + miss;
        return Run($"drag {bin % 4 * 4 - 6} 0");
    }

    [Fact]
    public void FrozenUntilPlayThenBeltSpawnsAndDragCarries()
    {
        Assert.Equal("Score: 1 | hearts 3 | PlayMenu | ", Run("esc", "esc", "wait 99"));
        Assert.EndsWith("hearts 3 |  | ", Run("Play", "wait 78"));
        Assert.Matches(@"\| \w+Gamecube\(Clone\) <0, 3, 8>, \w+Gamecube\(Clone\) <3, 3, 8>$", Run("wait 81", "drag 3 0"));
        var belt = Game.With<conveyormove>()[0];
        Assert.Equal(default, belt.rb.position);
        Assert.NotEqual(default, belt.mat.mainTextureOffset);
    }

    [Fact]
    public void RightBinsScoreUntilTenWins()
    {
        Run("Play");
        for (int n = 2; n < 10; n++)
        {
            Assert.Equal($"Score: {n} | hearts 3 |  | ", Drop(0));
        }
        Assert.Equal("Score: 10 | hearts 3 | WinMenu | ", Drop(0));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ThirdWrongBinEndsGameThenRestart()
    {
        Run("Play");
        Assert.Equal("Score: 1 | hearts 2 |  | ", Drop(1));
        Drop(1);
        Assert.Equal("Score: 1 | hearts 0 | GameOverMenu | ", Drop(1));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Score: 1 | hearts 3 | PlayMenu | ", Run("Restart"));
    }

    [Fact]
    public void EscapePausesAndResumesThenExit()
    {
        Assert.EndsWith("| Pausemenu | ", Run("Play", "esc", "wait 80"));
        Assert.EndsWith("<0, 3, 8>", Run("esc", "wait 78"));
        Run("Exit");
        Assert.True(Application.quit);
    }
}
