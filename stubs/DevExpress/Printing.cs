// Stands in for DevExpress.XtraPrinting (DevExpress WinForms suite): the printing system component of a form.
// The grids of the stand-in print through System.Drawing.Printing themselves.
using System.ComponentModel;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
