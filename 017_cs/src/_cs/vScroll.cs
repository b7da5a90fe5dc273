using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace wcControls
{
    /// <summary>
    /// The vertical strip on the right of wcScrollableControl: the vertical scroll bar and the view buttons
    /// (zoom in, zoom out, pan, magnifier, ruler, zoom extents). wcScrollableControl wires their events.
    /// </summary>
    public partial class vScroll : XtraUserControl
    {
        public vScroll()
        {
            InitializeComponent();
        }
    }
}
