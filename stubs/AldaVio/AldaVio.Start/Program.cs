// Stands in for the AldaVio application: the program's entry, AldaVio.exe [project folder] [drawing file ...].
using System;
using System.Windows.Forms;

namespace AldaVio.Start
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = Startup.Start(args);
            Application.Run(form);
            return 0;
        }
    }
}
