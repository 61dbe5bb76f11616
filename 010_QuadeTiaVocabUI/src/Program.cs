using System;
using System.Windows.Forms;
using QuadeTia.Vocab.UI.Views;

namespace QuadeTia.Vocab.UI
{
    internal static class Program
    {
        /// <summary>
        /// The start of the program: the main window sets up the data folder and database on the
        /// first start and hosts every other window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
