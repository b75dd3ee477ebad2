/*
 * Starts the program with Spanish (Argentina) culture for formatting and resources, shows the
 * login dialog modally, and opens the main window only when the login closes with OK.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Zaltelin
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada: el login y, si es válido, la ventana principal.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-AR");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-AR");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The using disposes the login form before the main window starts running.
            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            Application.Run(new frmPrincipal());
        }
    }
}
