using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Pedidos mayoristas que no están completos, con su cliente.
    /// </summary>
    public partial class usrPedidosPendientes : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrPedidosPendientes()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, @"SELECT pm.IdPedidoMayorista AS [Pedido], pm.Fecha, c.Apellido + ', ' + c.Nombre AS Cliente, c.Email, pm.Observaciones
                FROM PedidosMayoristas pm
                INNER JOIN Clientes c ON pm.IdCliente = c.IdCliente
                WHERE pm.Completa = 0
                ORDER BY pm.Fecha, pm.IdPedidoMayorista");
            radGridView1.BestFitColumns();
        }
    }
}
