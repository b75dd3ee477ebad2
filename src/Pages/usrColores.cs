/*
 * Lists all product colors from Colores alphabetically; the static rdn instance is shared by every
 * usrColores.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Colores de los productos.
    /// </summary>
    public partial class usrColores : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrColores()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdColor, Color FROM Colores ORDER BY Color");
            // This runs after binding, since the IdColor column exists only once the result is
            // loaded.
            radGridView1.Columns["IdColor"].HeaderText = "Código";
            radGridView1.BestFitColumns();
        }
    }
}
