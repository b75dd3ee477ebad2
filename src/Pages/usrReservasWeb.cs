using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Zaltelin.Helpers;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Pedidos recibidos desde la tienda web (ReservasWeb); el menú muestra el PDF del pedido de la fila actual.
    /// </summary>
    public partial class usrReservasWeb : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrReservasWeb()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, @"SELECT r.IdOperacionStock, r.NroPedidoWeb, r.Fecha, c.Apellido + ', ' + c.Nombre AS Cliente,
                       p.Producto, co.Color, t.Talle, r.Cantidad, r.Precio, r.Estado
                FROM ReservasWeb r
                LEFT JOIN Clientes c ON r.IdCliente = c.IdCliente
                LEFT JOIN ProductosVariantes v ON r.IdProductoVariante = v.IdProductoVariante
                LEFT JOIN Productos p ON v.IdProducto = p.IdProducto
                LEFT JOIN Colores co ON v.IdColor = co.IdColor
                LEFT JOIN Talles t ON v.IdTalle = t.IdTalle
                ORDER BY r.Fecha DESC, r.IdOperacionStock, r.IdReservaWeb");
            // The id stays in the row for the menu, under a readable header.
            radGridView1.Columns["IdOperacionStock"].HeaderText = "Operación";
            radGridView1.Columns["NroPedidoWeb"].HeaderText = "Pedido web";
            radGridView1.BestFitColumns();
        }

        private void mnuVerPedido_Click(object sender, EventArgs e)
        {
            // Every line of one order carries the same operation, so any of them shows the whole order.
            if (radGridView1.CurrentRow is GridViewDataRowInfo row && row.Cells["IdOperacionStock"].Value is object id && id != DBNull.Value)
            {
                GeneradorPDF.PedidoWebDetalle(Convert.ToInt32(id));
            }
        }
    }
}
