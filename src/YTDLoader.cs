using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using GTA;
using GTA.UI;
using GTA.Math;
using GTA.Native;

namespace BikerMelee
{
    public class YTDLoader : Script
    {
        #region Delegates

        /// <summary>
        /// Parameter order and types must match the native routine exactly, since the delegate is
        /// built straight from the resolved address.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        unsafe private delegate uint* RegisterIndividualFileDelegate(uint* _index, [MarshalAs(UnmanagedType.LPStr)] string file, bool quitOnBadVersion, [MarshalAs(UnmanagedType.LPStr)] string relativePath, bool quitIfMissing, bool overlayIfExists);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr _getTlsContextDelegate();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void _setTlsContextDelegate(IntPtr ptr);

        #endregion Delegates

        // Reflection things for better interopability with SHVDN v2 and v3
        #region Reflection Things for SHVDN v2 & v3 Interopability
        private static _getTlsContextDelegate _getTlsContext;
        private static _setTlsContextDelegate _setTlsContext;

        private static IntPtr _tlsContextOfMainThread;
        #endregion

        private static RegisterIndividualFileDelegate s_RegisterIndividualFile;

        public static bool IsGen9()
        {
            // Edition is decided only by process name; any other name is treated as Legacy.
            return Process.GetCurrentProcess().ProcessName == "GTA5_Enhanced";
        }

        private bool _shouldDraw = false;
        private Sprite _sprite = null;
        public YTDLoader()
        {
            RegisterYtd();
            Tick += OnTick;
        }
        private void OnTick(object sender, EventArgs e)
        {
            
        }
        


        #region Register a YTD File

        unsafe public static uint RegisterIndividualFile(string file, bool quitOnBadVersion = true, string relativePath = null, bool quitIfMissing = false, bool overlayIfExists = false)
        {
            IntPtr instance = IntPtr.Zero;

            // if we're on GTAV Legacy
            if (!IsGen9())
            {
                // Saving the script thread's context to set it back to what it was
                instance = _getTlsContext();

                // And now setting it to the context of the main thread so that the file can be registered
                _setTlsContext(_tlsContextOfMainThread);
            }

            uint index = uint.MaxValue;
            // The native routine writes the assigned slot through the pointer; if it writes
            // nothing, uint.MaxValue comes back unchanged and marks no index.
            s_RegisterIndividualFile(&index, file, quitOnBadVersion, relativePath, quitIfMissing, overlayIfExists);

            if (!IsGen9())
            {
                // Restores the script thread's own context even if the call changed nothing, so
                // later script code on this thread runs under its original context.
                _setTlsContext(instance);
            }
            return index;
        }

        #endregion

        // Reflection things for better interopability with SHVDN v2 and v3
        #region Reflection Utils for SHVDN v2 & v3 Interopability
        /// <summary>
        /// Search for a <see cref="Type"/> in all assemblies of the <see cref="AppDomain.CurrentDomain"/>
        /// </summary>
        /// <param name="typeName">The name of the type.</param>
        /// <returns><see langword="null"/> if the <see cref="Type"/> was not found; otherwise, the <see cref="Type"/>.</returns>
        private static Type GetType(string typeName)
        {
            Type type;
            // Type.GetType only sees the calling assembly and mscorlib without an
            // assembly-qualified name, hence the scan over every loaded assembly.
            if ((type = Type.GetType(typeName)) != null)
                return type;

            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if ((type = assembly.GetType(typeName)) != null)
                    return type;
            }

            return null;
        }
        #endregion
        public static void RegisterYtd()
        {
            // Find our memory address for the RegisterIndividualFile method
            IntPtr memAddr;

            // Here is the register YTD address in GTAV Enhanced as well
            if (IsGen9())
            {
                // Each edition has its own byte signature; both begin with E8 so the match sits on
                // a relative call into the routine.
                memAddr = Game.FindPattern("E8 ?? ?? ?? ?? 8B 44 24 ?? 89 46 ?? 89 05");
            }
            else
            {
                memAddr = Game.FindPattern("E8 ?? ?? ?? ?? 8B 08 89 4F ?? 89 0D");
            }



            // FindPattern yields zero when no match exists; in that case nothing is registered and
            // the TLS delegates stay unset.
            if (memAddr != IntPtr.Zero)
            {
                // get the relative address and rip relative it
                var relativeAddress = IntPtr.Add(memAddr, Marshal.ReadInt32(IntPtr.Add(memAddr, 1)));
                // The rel32 displacement is measured from the end of the 5-byte E8 call, so the
                // target is match + displacement + 5; the read at offset 1 skips the E8 opcode
                // byte.
                relativeAddress = IntPtr.Add(relativeAddress, 5);

                // get the pointer and marshal it into our delegate
                s_RegisterIndividualFile = Marshal.GetDelegateForFunctionPointer<RegisterIndividualFileDelegate>(relativeAddress);

            }
            else
            {
                Notification.Show("BikerMeleeInSP: YTD Import Mem Address is Unkown.");
                return;
            }

            // if we're on GTAV Legacy
            if (!IsGen9())
            {           
                // Something was changed between SHVDN v2 and SHVDN v3
                // It is required that we search the .net FX assembly via reflection.
                // This is because `ScriptDomain` is located primarily in SHVDN v3 and not in v2
                var domain = GetType("SHVDN.ScriptDomain");

                // get a reflection instance of the current ScriptDomain
                var current = domain.GetProperty("CurrentDomain", BindingFlags.Static | BindingFlags.Public);

                // the functions we need to get and set the TLS context
                var oGetTlsContext = domain.GetField("_getTlsContext", BindingFlags.NonPublic | BindingFlags.Instance);
                var oSetTlsContext = domain.GetField("_setTlsContext", BindingFlags.NonPublic | BindingFlags.Instance);
                // These private field names are read by reflection, so a renamed field makes
                // GetField return null and the later GetValue calls throw.
                var oTlsContextOfMainThread = domain.GetField("_tlsContextOfMainThread", BindingFlags.NonPublic | BindingFlags.Instance);

                // and finally get the functions
                var currentDomain = current.GetValue(null, null);
                _getTlsContext = Marshal.GetDelegateForFunctionPointer<_getTlsContextDelegate>((IntPtr)oGetTlsContext.GetValue(currentDomain));
                _setTlsContext = Marshal.GetDelegateForFunctionPointer<_setTlsContextDelegate>((IntPtr)oSetTlsContext.GetValue(currentDomain));
                _tlsContextOfMainThread = (IntPtr)oTlsContextOfMainThread.GetValue(currentDomain);
            }

            // Check if it's Enhanced/Legacy, and load the respective YTD file
            if(IsGen9())
            {
                // Enhanced uses an absolute path from the app base directory, while Legacy uses a
                // path relative to the working directory.
                RegisterIndividualFile(AppDomain.CurrentDomain.BaseDirectory + "/BikerMeleeInSP/YTD/Enhanced/BikerMelee.ytd", true, "BikerMelee.ytd");
            }
            else
            {
                RegisterIndividualFile("scripts/BikerMeleeInSP/YTD/Legacy/BikerMelee.ytd", true, "BikerMelee.ytd");
            }
        }
    }
}
