using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using BikerMelee;
using Xunit;

public class YTDLoaderTests
{
    private static readonly string Game = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../game/"));

    [DllImport("game")]
    private static extern void game_start(int edition);

    /// <summary>Starts the game in game/ under the given executable's name, the way a player does, and returns what it printed.</summary>
    private static string Play(string exe)
    {
        // Mono gets the full path, so the game's FriendlyName is the bare executable name that
        // Program maps to an edition; redirecting output requires UseShellExecute to be false.
        var start = new ProcessStartInfo("mono", Path.Combine(Game, exe)) { RedirectStandardOutput = true, UseShellExecute = false };
        using (var game = Process.Start(start))
        {
            // Read before WaitForExit so a full output pipe can't block the child while the test
            // waits.
            string output = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            Assert.Equal(0, game.ExitCode);
            return output;
        }
    }

    [Fact]
    public void LegacyRegistersItsYtdInTheMainThreadsContext()
    {
        Assert.Equal("registered scripts/BikerMeleeInSP/YTD/Legacy/BikerMelee.ytd as BikerMelee.ytd in slot 0, in the main thread's context\n", Play("GTA5.exe"));
    }

    [Fact]
    public void EnhancedRegistersItsYtdFromTheScriptsFolder()
    {
        string file = Path.Combine(Game, "scripts") + "/BikerMeleeInSP/YTD/Enhanced/BikerMelee.ytd";
        Assert.Equal($"registered {file} as BikerMelee.ytd in slot 0, outside the main thread's context\n", Play("GTA5_Enhanced.exe"));
    }

    [Fact]
    public void AMissingYtdGetsNoSlot()
    {
        // The test's own thread stands for the game's main thread, in a Legacy game whose scripts/ has no YTD folder.
        game_start(1);
        new SHVDN.ScriptDomain();
        YTDLoader.RegisterYtd();
        Assert.Equal(uint.MaxValue, YTDLoader.RegisterIndividualFile("scripts/BikerMeleeInSP/YTD/Legacy/BikerMelee.ytd", true, "BikerMelee.ytd"));
        Assert.Equal(0u, YTDLoader.RegisterIndividualFile("BikerMeleeInSP/YTD/Legacy/BikerMelee.ytd", true, "BikerMelee.ytd"));
    }

    [Fact]
    public void AnUnknownGameBuildGetsTheNotificationAndNothingRegistered()
    {
        // Program finds GTA5_Unknown.exe under neither known name, so IndexOf gives -1 and
        // game_start gets edition 0; overwrite true lets a copy left by an earlier run be
        // replaced.
        File.Copy(Path.Combine(Game, "GTA5.exe"), Path.Combine(Game, "GTA5_Unknown.exe"), true);
        try
        {
            Assert.Equal("feed: BikerMeleeInSP: YTD Import Mem Address is Unkown.\n", Play("GTA5_Unknown.exe"));
        }
        finally
        {
            File.Delete(Path.Combine(Game, "GTA5_Unknown.exe"));
        }
    }
}
