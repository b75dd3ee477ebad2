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
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "EXEC spTareaPendiente");
            radGridView1.Columns["IdPedidoMayorista"].HeaderText = "Pedido";
            // The task counts are shown by usrReservasTarea; this list keeps the order, its client and notes.
            radGridView1.Columns["IdCliente"].IsVisible = false;
            radGridView1.Columns["Tareas"].IsVisible = false;
            radGridView1.Columns["Pendientes"].IsVisible = false;
            radGridView1.BestFitColumns();
        }
    }
}
