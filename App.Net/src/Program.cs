using System;
using System.Windows.Forms;

namespace App.Net
{
    /// <summary>
    /// form1 is kept in a static field so other code can reach the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        public static Form1 form1;
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any control is created.
            Application.SetCompatibleTextRenderingDefault(false);
            form1 = new Form1();
            Application.Run(form1);
        }
    }
}
