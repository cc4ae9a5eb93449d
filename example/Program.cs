using System;
using AlibreAddOn;

namespace AlibreAddOnAssembly.Example
{
    /// <summary>
    /// Does the host's part: loads the add-on, shows and clicks its menu item, then unloads it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            AlibreAddOn.AddOnLoad(IntPtr.Zero, null, IntPtr.Zero);

            IAlibreAddOn addOn = AlibreAddOn.GetAddOnInterface();
            int menu = addOn.RootMenuItem;
            Console.WriteLine("Menu item: " + addOn.MenuItemText(menu));
            Console.WriteLine("Tooltip: " + addOn.MenuItemToolTip(menu));
            Console.WriteLine("State: " + addOn.MenuItemState(menu, "example"));
            addOn.InvokeCommand(menu, "example");

            bool cancel = false;
            AlibreAddOn.AddOnUnload(IntPtr.Zero, false, ref cancel, 0, 0);
            Console.WriteLine("Unloading cancelled: " + cancel);
        }
    }
}
