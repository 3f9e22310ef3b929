/*
 * Starts the program: turns on visual styles, selects GDI text rendering for controls, then runs
 * Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace WebIO_TM
{
	static class Program
	{
		/// <summary>
		/// Main entry point.
		/// </summary>

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new Form1());
        }


    }

}
