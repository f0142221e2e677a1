// Stand-in for the updater program MusterfirmaFIBULightUpdate.exe: a small replacement written for
// FIBU Light, not the original program. FIBU Light unpacks the new version into TEMP_Update in its
// program folder, starts this program from there and ends. This program copies all files and
// folders of TEMP_Update over the program folder (the folder of its own exe), retrying for a few
// seconds while files are still locked, and exits. No user interface.
// Exit code: 0 done, 1 no TEMP_Update folder, 2 copying failed.
using System;
using System.IO;
using System.Threading;

namespace MusterfirmaFIBULightUpdate
{
    internal static class Program
    {
        private const int Attempts = 10;
        private const int PauseMilliseconds = 500;

        private static int Main()
        {
            // FIBU Light starts "<folder>\MusterfirmaFIBULightUpdate.exe"; under Mono on Linux (with
            // MONO_IOMAP) that backslash stays in the exe path, so it is read as a separator here.
            string self = typeof(Program).Assembly.Location;
            if (Path.DirectorySeparatorChar == '/')
                self = self.Replace('\\', '/');
            self = Path.GetFullPath(self);
            string programFolder = Path.GetDirectoryName(self);

            string source = Path.Combine(programFolder, "TEMP_Update");
            if (!Directory.Exists(source))
            {
                Console.Error.WriteLine("Kein Update gefunden: " + source);
                return 1;
            }

            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    CopyFolder(source, programFolder, self);
                    return 0;
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // FIBU Light may not have ended yet and still hold its files.
                    if (attempt >= Attempts)
                    {
                        Console.Error.WriteLine("Update fehlgeschlagen: " + ex.Message);
                        return 2;
                    }
                    Thread.Sleep(PauseMilliseconds);
                }
            }
        }

        /// <summary>Copies the folder's files and subfolders into the target, overwriting.</summary>
        private static void CopyFolder(string from, string to, string self)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                string target = Path.Combine(to, Path.GetFileName(file));
                // A running exe cannot replace itself on Windows.
                if (string.Equals(Path.GetFullPath(target), self, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (File.Exists(target))
                    File.SetAttributes(target, FileAttributes.Normal);
                File.Copy(file, target, true);
            }
            foreach (string folder in Directory.GetDirectories(from))
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)), self);
        }
    }
}
