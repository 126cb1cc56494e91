// Stand-in for Grand Theft Auto V, which can't be had here: the running game with Script Hook V .NET in it.
// GTA5.exe is the Legacy edition and GTA5_Enhanced.exe the Enhanced one; game.c holds the game's own code.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Game
{
    internal static class Program
    {
        [DllImport("game")]
        private static extern void game_start(int edition);

        private static void Main()
        {
            string gameDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.SetCurrentDirectory(gameDir);
            game_start(Array.IndexOf(new[] { "GTA5.exe", "GTA5_Enhanced.exe" }, AppDomain.CurrentDomain.FriendlyName) + 1);
            SHVDN.ScriptDomain.Run(gameDir);
        }
    }
}
