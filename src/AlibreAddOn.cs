/*
 * Static entry points the host calls on load, invoke and unload, plus a helper that launches a
 * separate AlibreControl executable if no process by that name is running. AddOnLoad creates the
 * shared LauncherAddOn that GetAddOnInterface returns, and GetAddOnInterface creates one itself if
 * load has not run yet. StartAlibreControl gets a path from FindExe and starts it through the
 * shell, using the executable's own folder as the working directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using AlibreAddOn;

namespace AlibreAddOnAssembly
{
    public static class AlibreAddOn
    {
        /// <summary>
        /// Shared by AddOnLoad and GetAddOnInterface; AddOnLoad replaces any instance already
        /// stored here.
        /// </summary>
        private static LauncherAddOn addOn;

        public static void AddOnLoad(IntPtr windowHandle, AlibreX.IAutomationHook automationHook, IntPtr unused)
        {
            addOn = new LauncherAddOn();
            StartAlibreControl();
        }

        public static void AddOnInvoke(IntPtr windowHandle, IntPtr automationHook, string sessionName, bool isLicensed, int reserved1, int reserved2)
        {
            StartAlibreControl();
        }

        public static void AddOnUnload(IntPtr windowHandle, bool forceUnload, ref bool cancel, int reserved1, int reserved2)
        {
            // Unload is never vetoed.
            cancel = false;
        }

        public static IAlibreAddOn GetAddOnInterface()
        {
            if (addOn == null)
            {
                addOn = new LauncherAddOn();
            }
            return addOn;
        }

        public static void StartAlibreControl()
        {
            // Any running process with this name, even one started some other way, stops the
            // launch, so repeated load, invoke and menu calls don't start duplicates.
            if (Process.GetProcessesByName("AlibreControl").Length > 0)
            {
                return;
            }

            string exePath = FindExe();
            // With no executable found the method returns silently, raising no error.
            if (string.IsNullOrEmpty(exePath))
            {
                return;
            }

            Process.Start(new ProcessStartInfo
            {
                FileName = exePath,
                WorkingDirectory = Path.GetDirectoryName(exePath),
                UseShellExecute = true
            });
        }

        /// <summary>
        /// Checks three locations in order and returns the first one that exists, or an empty
        /// string if none do.
        /// </summary>
        private static string FindExe()
        {
            // First choice is the add-on assembly's own folder.
            string adjacent = Path.Combine(
                Path.GetDirectoryName(typeof(AlibreAddOn).Assembly.Location),
                "AlibreControl.exe");

            if (File.Exists(adjacent))
            {
                return adjacent;
            }

            string launcherInstall = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                "AlibreLauncher",
                "AlibreLauncher",
                "AlibreControl.exe");

            if (File.Exists(launcherInstall))
            {
                return launcherInstall;
            }

            // Last fallback is a fixed absolute path.
            string devBuild = @"C:\Users\garvinia\Documents\GitHub\AlibreControl\AlibreControl\bin\Debug\AlibreControl.exe";
            if (File.Exists(devBuild))
            {
                return devBuild;
            }

            return string.Empty;
        }
    }
}
