using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace wcControls
{
    /// <summary>
    /// The strip at the bottom of wcScrollableControl: the layout tabs ("Model" and one per paper layout) on the left
    /// and the horizontal scroll bar on the right. wcScrollableControl fills the tabs and wires the events.
    /// </summary>
    public partial class ucLayouts : XtraUserControl
    {
        public ucLayouts()
        {
            InitializeComponent();
            imageList1.Images.Add("Model", LayoutImage(false));
            imageList1.Images.Add("Layout", LayoutImage(true));
        }

        private static Image LayoutImage(bool paper)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                if (paper)
                {
                    g.FillRectangle(Brushes.White, 3, 1, 10, 13);
                    g.DrawRectangle(Pens.DimGray, 3, 1, 10, 13);
                }
                else
                {
                    g.DrawRectangle(Pens.DimGray, 1, 3, 13, 10);
                    g.DrawLine(Pens.SteelBlue, 3, 11, 12, 5);
                }
            }
            return bmp;
        }

        private void ucLayouts_Resize(object sender, EventArgs e)
        {
            hScrollBar1.Width = Math.Max(60, ClientSize.Width / 2);
        }
    }
}
