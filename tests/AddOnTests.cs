/*
 * Drives the add-on through the entry points and menu interface a host would call, and checks how
 * many AlibreControl processes result. Counts come from Process.GetProcessesByName, so an
 * AlibreControl started outside these tests makes Single and Empty fail. Each test that can start
 * a process ends them all in a finally block, so a failed assertion leaves nothing behind to upset
 * the next count.
 */
using System;
using System.Diagnostics;
using System.IO;
using AlibreAddOn;
using Xunit;

namespace AlibreAddOnAssembly.Tests
{
    /// <summary>
    /// Plays the host's part through the add-on's entry points. The tests share one class, so they
    /// run one at a time and each sees only the AlibreControl processes it started.
    /// </summary>
    public class AddOnTests
    {
        [Fact]
        public void UnloadIsNeverCancelled()
        {
            // Starting at true shows that unloading clears the flag, rather than merely leaving it
            // false.
            bool cancel = true;
            AlibreAddOn.AddOnUnload(IntPtr.Zero, false, ref cancel, 0, 0);
            Assert.False(cancel);
        }

        [Fact]
        public void LoadThenInvokeStartsExactlyOneAlibreControl()
        {
            try
            {
                AlibreAddOn.AddOnLoad(IntPtr.Zero, null, IntPtr.Zero);
                Assert.Single(Process.GetProcessesByName("AlibreControl"));
                AlibreAddOn.AddOnInvoke(IntPtr.Zero, IntPtr.Zero, "session", true, 0, 0);
                // Checked again after the invoke, so a second call must not start another process.
                Assert.Single(Process.GetProcessesByName("AlibreControl"));
            }
            finally
            {
                EndAlibreControl();
            }
        }

        [Fact]
        public void RootMenuItemStartsAlibreControl()
        {
            IAlibreAddOn addOn = AlibreAddOn.GetAddOnInterface();
            int menu = addOn.RootMenuItem;
            Assert.Equal("AlibreLauncher", addOn.MenuItemText(menu));
            Assert.Equal(ADDONMenuStates.ADDON_MENU_ENABLED, addOn.MenuItemState(menu, "session"));
            Assert.False(addOn.HasSubMenus(menu));
            try
            {
                // A null command means the host has nothing to track after the click.
                Assert.Null(addOn.InvokeCommand(menu, "session"));
                Assert.Single(Process.GetProcessesByName("AlibreControl"));
            }
            finally
            {
                EndAlibreControl();
            }
        }

        [Fact]
        public void NoExeFoundStartsNothing()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlibreControl.exe");
            // Renaming the exe beside the test assembly hides it; the finally block moves it back
            // so later tests still find it.
            File.Move(exe, exe + ".away");
            try
            {
                AlibreAddOn.StartAlibreControl();
                Assert.Empty(Process.GetProcessesByName("AlibreControl"));
            }
            finally
            {
                File.Move(exe + ".away", exe);
                EndAlibreControl();
            }
        }

        /// <summary>
        /// Ends every running AlibreControl process; the tests assume none ran before they began.
        /// </summary>
        private static void EndAlibreControl()
        {
            foreach (Process process in Process.GetProcessesByName("AlibreControl"))
            {
                process.Kill();
                // Waiting for exit keeps a dying process out of the next test's count.
                process.WaitForExit();
            }
        }
    }
}
