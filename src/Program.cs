/*
 * Runs a splash form until it closes, then asks it through echo for a flag. Only a value of 1
 * starts the main form; any other value ends the program.
 */
using System;
using System.Windows.Forms;

namespace versat_p3d_2010
{
    static class Program
    {
        
        [STAThread]
        static void Main()
        {
            
            
                Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            int iop_splash = 0;
            frmSplash splash = new frmSplash();
            Application.Run(splash);
            splash.echo(ref iop_splash);
            if (iop_splash == 1)
            {
                Application.Run(new versat_p3d());
            }
            Console.WriteLine(" program terminates");
        }

    }
}
