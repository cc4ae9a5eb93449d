// A plain stand-in for the interop types of the host CAD program, which come only with the host
// and can't be had here. It holds just the types that the add-on uses, so that the add-on builds
// and a test or the example can play the host's part.
using System;

namespace AlibreAddOn
{
    /// <summary>
    /// The add-on's menu, which the host reads and clicks.
    /// </summary>
    public interface IAlibreAddOn
    {
        int RootMenuItem { get; }

        bool HasPersistentDataToSave(string sessionIdentifier);

        bool HasSubMenus(int menuID);

        Array SubMenuItems(int menuID);

        string MenuItemText(int menuID);

        string MenuItemToolTip(int menuID);

        bool PopupMenu(int menuID);

        ADDONMenuStates MenuItemState(int menuID, string sessionIdentifier);

        IAlibreAddOnCommand InvokeCommand(int menuID, string sessionIdentifier);

        void LoadData(IStream customData, string sessionIdentifier);

        void SaveData(IStream customData, string sessionIdentifier);

        void setIsAddOnLicensed(bool isLicensed);

        string MenuIcon(int menuID);

        bool UseDedicatedRibbonTab();
    }

    /// <summary>
    /// A command object that the host tracks after a menu click.
    /// </summary>
    public interface IAlibreAddOnCommand
    {
    }

    /// <summary>
    /// The state the host shows a menu item in.
    /// </summary>
    public enum ADDONMenuStates
    {
        ADDON_MENU_ENABLED
    }

    /// <summary>
    /// The stream the host hands over for an add-on's saved data.
    /// </summary>
    public interface IStream
    {
    }
}

namespace AlibreX
{
    /// <summary>
    /// The host's automation object, handed to the add-on when it loads.
    /// </summary>
    public interface IAutomationHook
    {
    }
}
