// Stands in for the AldaVio application: the event arguments and delegates of the workspace events.
using System;
using DevExpress.XtraBars.Ribbon;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using AldaVio.ProjectFileFunctions;

namespace AldaVio.Delegates
{
    public delegate void WCGenericEventHandler(object sender, WCGenericEventArgs e);
    public delegate void WCCurrentProjectChangedDelegate(object sender, WCCurrentProjectChangedEventArgs e);
    public delegate void WCProjectChangingEventHandler(object sender, WCProjectChangingEventArgs e);
    public delegate void WCActiveDrawingChangedEventHandler(object sender, WCActiveDrawingChangedEventArgs e);
    public delegate void QueryCustomMenuItemsEventHandler(object sender, QueryCustomMenuItemsEventArgs e);
    public delegate void DrawingEntityDoubleClickedEventHandler(object sender, DrawingEntityDoubleClickedEventArgs e);

    /// <summary>
    /// An event that carries one object (the opened document, the drawing's context menu ...).
    /// </summary>
    public class WCGenericEventArgs : EventArgs
    {
        public WCGenericEventArgs(object tag)
        {
            Tag = tag;
        }

        public object Tag { get; set; }
    }

    public class WCCurrentProjectChangedEventArgs : EventArgs
    {
    }

    public class WCProjectChangingEventArgs : EventArgs
    {
        public WCProjectChangingEventArgs(ProjectLocatorFile newProject)
        {
            NewProjectLocatorFile = newProject;
        }

        public ProjectLocatorFile NewProjectLocatorFile { get; private set; }
    }

    public class WCActiveDrawingChangedEventArgs : EventArgs
    {
        public WCActiveDrawingChangedEventArgs(vdDocument doc)
        {
            TheDocument = doc;
        }

        public vdDocument TheDocument { get; private set; }
    }

    /// <summary>
    /// A form that shows a ribbon: the main window or a window that asks the plug-ins for items.
    /// </summary>
    public interface IRibbonControlForm
    {
        RibbonControl RibbonControl { get; }
    }

    /// <summary>
    /// Raised when a form builds its ribbon; plug-ins add their items to RibbonControlForm.RibbonControl.
    /// </summary>
    public class QueryCustomMenuItemsEventArgs : EventArgs
    {
        public QueryCustomMenuItemsEventArgs(string formName, IRibbonControlForm form)
        {
            FormName = formName;
            RibbonControlForm = form;
        }

        public string FormName { get; private set; }
        public IRibbonControlForm RibbonControlForm { get; private set; }
    }

    public class DrawingEntityDoubleClickedEventArgs : EventArgs
    {
        public DrawingEntityDoubleClickedEventArgs(vdFigure figure)
        {
            DoubleClickedFigure = figure;
        }

        public vdFigure DoubleClickedFigure { get; private set; }
    }
}
