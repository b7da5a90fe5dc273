using System;
using System.Windows.Forms;

namespace AldaVio.HelperClasses
{
    /// <summary>
    /// Shows the wait cursor while the object is alive: using (new HourGlass()) { ... }
    /// </summary>
    public class HourGlass : IDisposable
    {
        private readonly Cursor previous;

        public HourGlass()
        {
            previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
        }

        public void Dispose()
        {
            Application.UseWaitCursor = false;
            Cursor.Current = previous ?? Cursors.Default;
        }
    }
}
