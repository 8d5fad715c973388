/*
 * Ties the running assembly to a native library and holds helpers that turn stored text back into
 * strings. CheckNativeLibrary finds this assembly among the process's loaded modules and passes
 * its path and base address to VerifyModule. It falls back to VerifyModuleLegacy, and then to a
 * message box and application exit, when the native library cannot be loaded. Three static flags
 * make EnsureRegistered, ShowWarning and CheckNativeLibrary act at most once per process. Each
 * flag is set before its work runs, so a call that throws is not repeated later.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Licensing
{
    /// <summary>
    /// 本地库加载与字符串解码
    /// </summary>
    internal class NativeLibraryLoader
    {
        [DllImport("Galsaro.Core.Common_nat.dll")]
        public static extern bool VerifyModuleLegacy(string path, int baseAddress);

        [DllImport("Galsaro.Core.Common_nat.dll")]
        public static extern bool VerifyModule(string path, int baseAddress);

        [DllImport("Galsaro.Core.Common_nat.dll")]
        public static extern void RegisterAssemblyPath(string path);

        internal static void EnsureRegistered()
        {
            if (!registered)
            {
                registered = true;
                // The path passed is this assembly's own file location, the same value
                // CheckNativeLibrary matches against module file names.
                RegisterAssemblyPath(typeof(NativeLibraryLoader).Assembly.Location);
            }
        }

        internal static void SetEnabled(bool enabled)
        {
        }

        /// <summary>
        /// Each character becomes 255 minus its low byte, so 'A' (65) becomes character 190, and
        /// applying the method again gives back 65. The (byte) cast drops the high byte, so
        /// characters above 255 do not round-trip.
        /// </summary>
        internal static string InvertChars(string text)
        {
            string result = "";
            for (int i = 0; i < text.Length; i++)
                result = result + (char)(255 - (byte)text[i]);
            return result;
        }

        /// <summary>
        /// The text must be valid Base64, or Convert.FromBase64String throws FormatException. The
        /// decoded bytes are read as UTF-16 little-endian, two bytes per character.
        /// </summary>
        internal static string DecodeText(string text)
        {
            byte[] bytes = Convert.FromBase64String(text);
            return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
        }

        private static bool warningShown = false;
        private static bool registered = false;
        private static bool nativeChecked = false;

        /// <summary>
        /// Any exception from showing the dialog, for example when no UI is available, is
        /// swallowed, and the flag stays set so the box is not tried again.
        /// </summary>
        internal static void ShowWarning()
        {
            if (!warningShown)
            {
                warningShown = true;
                try
                {
                    MessageBox.Show("", "Lock System");
                }
                catch
                {
                }
            }
        }

        internal static void CheckNativeLibrary()
        {
            if (!nativeChecked)
            {
                nativeChecked = true;
                string assemblyPath = typeof(NativeLibraryLoader).Assembly.Location;
                int baseAddress = 0;
                Process process = Process.GetCurrentProcess();
                // Modules are matched by exact, case-sensitive comparison of FileName with the
                // assembly location. If no module matches, no verification call is made.
                for (int i = 0; i < process.Modules.Count; i++)
                {
                    // This try catches only DllNotFoundException, so any other exception raised
                    // while reading a module escapes the method.
                    try
                    {
                        if (process.Modules[i].FileName == assemblyPath)
                        {
                            // The base address is narrowed to a 32-bit int before it is handed to
                            // the native call.
                            baseAddress = process.Modules[i].BaseAddress.ToInt32();
                            try
                            {
                                VerifyModule(assemblyPath, baseAddress);
                            }
                            catch (DllNotFoundException)
                            {
                                try
                                {
                                    VerifyModuleLegacy(assemblyPath, baseAddress);
                                }
                                catch (DllNotFoundException)
                                {
                                    try
                                    {
                                        // This step is reached only when both entry points fail to
                                        // load. Application.Exit is followed by DoEvents so that
                                        // queued messages are processed.
                                        MessageBox.Show("Can't find native library!  Please install the  native library to your local directory or to your system(32) directory.", "'Galsaro.Core.Common_nat.dll' not found!");
                                        Application.Exit();
                                        Application.DoEvents();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // Only the first matching module is verified, even when the native
                            // calls fail.
                            break;
                        }
                    }
                    catch (DllNotFoundException)
                    {
                    }
                }
            }
        }
    }
}
