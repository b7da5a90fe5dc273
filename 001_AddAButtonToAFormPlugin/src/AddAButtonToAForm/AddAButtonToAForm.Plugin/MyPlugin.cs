using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using AldaVio;
using AldaVio.Delegates;
using AldaVio.Interfaces;

//The purpose of this sample is to demonstrate adding a new button to a form.

namespace AddAButtonToAForm.Plugin
{
    /// <summary>
    /// Adds a large FRED button to the File tab of the ribbon whenever the workspace rebuilds its
    /// custom menu items.
    /// </summary>
    public class MyPlugin : IPluginCore
    {
        private Workspace workSpace = null;

        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            //Determine whether the plugin has permission to run with the user identified by the Identity object
            return true;
        }

        public void Load(IWorkspace ws)
        {
            //Handle the QueryCustomMenuItems event. The button is added when this event handler is called.
            workSpace = (Workspace)ws;
            // The cast requires the host to pass its concrete Workspace; any other IWorkspace
            // implementation throws here.
            workSpace.QueryCustomMenuItems += WorkSpace_QueryCustomMenuItems;
        }

        /// <summary>
        /// Load must run first, because workSpace is only assigned there and is null until then.
        /// </summary>
        public void Unload(IWorkspace ws)
        {
            //Do any custom tear down required here.
            workSpace.QueryCustomMenuItems -= WorkSpace_QueryCustomMenuItems;
        }

        public void bbiMyItemClick(object sender, ItemClickEventArgs e)
        {
            //ItemClick event handler for the new button.
            System.Windows.Forms.MessageBox.Show("Fred Clicked ");
        }

        /// <summary>
        /// A new button is built on every refresh, so each one gets its own tooltip and click
        /// subscription.
        /// </summary>
        private void WorkSpace_QueryCustomMenuItems(object sender, QueryCustomMenuItemsEventArgs e)
        {
            //Perform the additions to the ribbon after the main application has finished processing the ribbon.
            //This function is called when the user requests a refresh of the ribbon and toolstrips.	
            BarButtonItem newButton = new BarButtonItem
            {
                Caption = "FRED",
                LargeGlyph = AddAButtonToAForm.Plugin.Properties.Resources.my_pic,
                RibbonStyle = RibbonItemStyles.Large,
                ItemShortcut = new BarShortcut(System.Windows.Forms.Keys.ControlKey, System.Windows.Forms.Keys.M),
                ShowItemShortcut = DefaultBoolean.True

            };

            SuperToolTip superTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();

            // Create a tooltip item.
            superTip1.Items.Add(toolTipItem1);
            superTip1.Items.AddTitle("FRED");
            superTip1.Items.Add("FRED is a new button. ");
            superTip1.Items.AddSeparator();
            superTip1.Items.Add("Click FRED and see what happens");
            newButton.SuperTip = superTip1;

            newButton.Visibility = BarItemVisibility.Always;
            newButton.ItemClick += bbiMyItemClick;

            //Adding the button to the ribbon starts here.

            //Get the File tab
            RibbonPage file = e.RibbonControlForm.RibbonControl.Pages["File"];
            // This assumes the File page already has at least one group; the first group receives
            // the button.
            RibbonPageGroup myGroup = file.Groups[0];

            myGroup.ItemLinks.Add(newButton as BarItem);
        }

        public static void MyMethod(Workspace ws)
        {
            //Somewhere your plugin needs to get the Workspace object with which to make form calls, for
            //this sample we pass the Workspace object into the function, but
            //in your own code you must figure out how you will get the Workspace object.
        }
    }
}
