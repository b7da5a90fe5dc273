// Stands in for the AldaVio application: the settings window, the pages the plug-ins added (SettingsPanelItems) listed
// by group and caption; the chosen page is shown, created with the workspace (each page saves itself).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AldaVio.Translation;

namespace AldaVio.SettingsForm
{
    public class frmSettings : Form
    {
        private readonly Workspace workSpace;
        private readonly TreeView tvPages = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false };
        private readonly Panel pnlPage = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public frmSettings(Workspace ws)
        {
            workSpace = ws;
            Text = xlate.TR("Settings");
            ClientSize = new Size(680, 400);
            StartPosition = FormStartPosition.CenterParent;
            foreach (IGrouping<string, SettingsPanelItem> group in SettingsPanelItemsContainer.SettingsPanelItems.GroupBy(i => i.Group))
            {
                TreeNode node = tvPages.Nodes.Add(group.Key);
                foreach (SettingsPanelItem item in group)
                    node.Nodes.Add(new TreeNode(item.Caption) { Tag = item });
                node.Expand();
            }
            tvPages.AfterSelect += (s, e) => ShowPage(e.Node.Tag as SettingsPanelItem);
            Controls.Add(pnlPage);
            Controls.Add(tvPages);
        }

        private void ShowPage(SettingsPanelItem item)
        {
            if (item == null)
                return;
            while (pnlPage.Controls.Count > 0)
                pnlPage.Controls[0].Dispose();
            pnlPage.Controls.Add((Control)Activator.CreateInstance(item.ControlType, workSpace));
        }
    }
}
