// Stand-in for the Script Hook V .NET (v3) API and its script domain: only what src/ uses, running on the stand-in game (stubs/Game).
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;

        internal void RaiseTick() => Tick?.Invoke(this, EventArgs.Empty);
    }

    public static class Game
    {
        [DllImport("game")]
        private static extern IntPtr game_code(out int size);

        /// <summary>Scans the running game's code for hex bytes, "??" matching any byte.</summary>
        public static IntPtr FindPattern(string pattern)
        {
            string[] bytes = pattern.Split(' ');
            IntPtr code = game_code(out int size);
            for (int start = 0; start + bytes.Length <= size; start++)
            {
                int i = 0;
                while (i < bytes.Length && (bytes[i] == "??" || Marshal.ReadByte(code, start + i) == Convert.ToByte(bytes[i], 16)))
                    i++;
                if (i == bytes.Length)
                    return IntPtr.Add(code, start);
            }
            return IntPtr.Zero;
        }
    }
}

namespace GTA.UI
{
    public static class Notification
    {
        /// <summary>
        /// Writes to the console, unlike Script Hook V .NET, which posts the message to the game's
        /// on-screen notification feed.
        /// </summary>
        public static void Show(string message) => Console.WriteLine("feed: " + message);
    }

    public class Sprite
    {
    }
}

namespace GTA.Math
{
    internal static class Placeholder
    {
    }
}

namespace GTA.Native
{
    internal static class Placeholder
    {
    }
}

namespace SHVDN
{
    public class ScriptDomain : MarshalByRefObject
    {
        /// <summary>
        /// Scripts tick only three times here before the thread ends, unlike Script Hook V .NET,
        /// which raises Tick on every game frame until the scripts are unloaded.
        /// </summary>
        private const int Frames = 3;

        [DllImport("game")]
        private static extern IntPtr game_tls_routine(bool set);

        [DllImport("game")]
        private static extern IntPtr get_tls_context();

        [DllImport("game")]
        private static extern void set_tls_context(IntPtr context);

        private IntPtr _getTlsContext = game_tls_routine(false);
        private IntPtr _setTlsContext = game_tls_routine(true);
        private IntPtr _tlsContextOfMainThread = get_tls_context();

        public static ScriptDomain CurrentDomain { get; private set; }

        /// <summary>Made on the game's main thread, whose TLS context it keeps.</summary>
        public ScriptDomain()
        {
            CurrentDomain = this;
        }

        /// <summary>Loads the scripts of the game folder's scripts/ into a domain of their own and runs them.</summary>
        public static void Run(string gameDir)
        {
            var domain = AppDomain.CreateDomain("ScriptDomain", null, new AppDomainSetup { ApplicationBase = Path.Combine(gameDir, "scripts") });
            var scriptDomain = (ScriptDomain)domain.CreateInstanceFromAndUnwrap(typeof(ScriptDomain).Assembly.Location, typeof(ScriptDomain).FullName);
            scriptDomain.Start();
        }

        public void Start()
        {
            var thread = new Thread(() =>
            {
                set_tls_context(Marshal.AllocHGlobal(IntPtr.Size));
                var scripts = new System.Collections.Generic.List<GTA.Script>();
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                    foreach (Type type in Assembly.LoadFrom(file).GetTypes())
                        if (type.IsSubclassOf(typeof(GTA.Script)) && !type.IsAbstract)
                            scripts.Add((GTA.Script)Activator.CreateInstance(type));
                for (int frame = 0; frame < Frames; frame++)
                    scripts.ForEach(script => script.RaiseTick());
            });
            thread.Start();
            thread.Join();
        }
    }
}
