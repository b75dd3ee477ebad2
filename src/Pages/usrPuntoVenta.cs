/*
 * Shows every point of sale with its address, sorted by name, under Spanish headers.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Puntos de venta.
    /// </summary>
    public partial class usrPuntoVenta : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrPuntoVenta()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdPuntoVenta, PuntoVenta, Direccion FROM PuntosVenta ORDER BY PuntoVenta");
            // Columns are looked up by the names in the SELECT, so renaming a selected column
            // means changing these keys too. These lines must follow the DataSource assignment
            // that creates the columns.
            radGridView1.Columns["IdPuntoVenta"].HeaderText = "Código";
            radGridView1.Columns["PuntoVenta"].HeaderText = "Punto de venta";
            radGridView1.Columns["Direccion"].HeaderText = "Dirección";
            radGridView1.BestFitColumns();
        }
    }
}
