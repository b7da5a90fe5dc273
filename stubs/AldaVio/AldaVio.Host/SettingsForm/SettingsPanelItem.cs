// Stands in for the AldaVio application: the pages plug-ins add to the settings window.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AldaVio.SettingsForm
{
    /// <summary>
    /// A page of the settings window: a user control type shown under Group with Caption.
    /// </summary>
    public class SettingsPanelItem
    {
        public SettingsPanelItem(Type controlType, string caption, string group, Image image)
        {
            ControlType = controlType;
            Caption = caption;
            Group = group;
            Image = image;
        }

        public Type ControlType { get; private set; }
        public string Caption { get; private set; }
        public string Group { get; private set; }
        public Image Image { get; private set; }
    }

    public static class SettingsPanelItemsContainer
    {
        public static IList<SettingsPanelItem> SettingsPanelItems { get; } = new List<SettingsPanelItem>();
    }
}
