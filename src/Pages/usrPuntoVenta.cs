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
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdPuntoVenta AS [Código], PuntoVenta AS [Punto de venta], Direccion AS [Dirección] FROM PuntosVenta ORDER BY PuntoVenta");
            radGridView1.BestFitColumns();
        }
    }
}
