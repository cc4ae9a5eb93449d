/*
 * Menu callbacks for the host: one enabled top-level item with no submenus, icon, dedicated ribbon
 * tab or saved data. Choosing it calls the static launcher helper.
 */
using System;
using System.Runtime.InteropServices;
using AlibreAddOn;

namespace AlibreAddOnAssembly
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class LauncherAddOn : IAlibreAddOn
    {
        /// <summary>
        /// Every menu method ignores menuID, so any id gets the same text, tooltip and state.
        /// </summary>
        private const int MenuRoot = 1;

        public int RootMenuItem
        {
            get { return MenuRoot; }
        }

        public bool HasPersistentDataToSave(string sessionIdentifier)
        {
            return false;
        }

        public bool HasSubMenus(int menuID)
        {
            return false;
        }

        public Array SubMenuItems(int menuID)
        {
            return null;
        }

        public string MenuItemText(int menuID)
        {
            return "AlibreLauncher";
        }

        public string MenuItemToolTip(int menuID)
        {
            return "Show the AlibreControl window";
        }

        public bool PopupMenu(int menuID)
        {
            return false;
        }

        public ADDONMenuStates MenuItemState(int menuID, string sessionIdentifier)
        {
            return ADDONMenuStates.ADDON_MENU_ENABLED;
        }

        public IAlibreAddOnCommand InvokeCommand(int menuID, string sessionIdentifier)
        {
            // Does nothing if AlibreControl is already running; the method always returns null, so
            // no command object is handed to the host.
            AlibreAddOn.StartAlibreControl();
            return null;
        }

        /// <summary>
        /// Left empty, matching HasPersistentDataToSave always returning false.
        /// </summary>
        public void LoadData(IStream customData, string sessionIdentifier)
        {
        }

        public void SaveData(IStream customData, string sessionIdentifier)
        {
        }

        public void setIsAddOnLicensed(bool isLicensed)
        {
        }

        public string MenuIcon(int menuID)
        {
            // Empty string, so no icon path is supplied.
            return string.Empty;
        }

        public bool UseDedicatedRibbonTab()
        {
            return false;
        }
    }
}
