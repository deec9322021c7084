using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace EvoAI.Classes.Utils
{
    /// <summary>
    /// Folder links, written from HelperMT4Initialise's calls: an NTFS junction on Windows (made by
    /// mklink /J), a symbolic link elsewhere.
    /// </summary>
    public class JunctionPoint
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string link);

        public static bool Exists(string path)
        {
            return (Directory.Exists(path) || File.Exists(path)) &&
                (File.GetAttributes(path) & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint;
        }

        /// <summary>
        /// Makes junctionPoint a link to targetDir; with overwrite, a link already there is replaced.
        /// </summary>
        public static void Create(string junctionPoint, string targetDir, bool overwrite)
        {
            if (Exists(junctionPoint))
            {
                if (!overwrite) throw new IOException("Junction point already exists: " + junctionPoint);
                Directory.Delete(junctionPoint);
            }
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                if (symlink(targetDir.Replace('\\', '/'), junctionPoint.Replace('\\', '/')) != 0)
                    throw new IOException("Unable to create junction point " + junctionPoint + " (errno " + Marshal.GetLastWin32Error() + ")");
                return;
            }
            Process process = Process.Start(new ProcessStartInfo("cmd.exe", "/c mklink /J \"" + junctionPoint + "\" \"" + targetDir + "\"") { UseShellExecute = false, CreateNoWindow = true });
            process.WaitForExit();
            if (!Exists(junctionPoint)) throw new IOException("Unable to create junction point " + junctionPoint);
        }
    }
}
