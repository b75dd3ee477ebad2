using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Todas las operaciones de stock, de la más nueva a la más vieja.
    /// </summary>
    public partial class usrOperacionesUnificado : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        /// <summary>
        /// Operaciones con su tipo, origen, destino y cliente; las secciones de operaciones le agregan su filtro y orden.
        /// </summary>
        internal const string SelectOperaciones = @"SELECT t1.IdOperacionStock, t1.Fecha, t2.TipoOperacion,
                       COALESCE(d1.Deposito, pv1.PuntoVenta, '') AS Origen,
                       COALESCE(d2.Deposito, pv2.PuntoVenta, '') AS Destino,
                       COALESCE(c.Apellido + ', ' + c.Nombre, '') AS Cliente, t1.Comentarios
                FROM OperacionesStock t1
                INNER JOIN TiposOperacion t2 ON t1.IdTipoOperacion = t2.IdTipoOperacion
                LEFT JOIN Depositos d1 ON t1.IdDepositoOrigen = d1.IdDeposito
                LEFT JOIN PuntosVenta pv1 ON t1.IdPuntoVentaOrigen = pv1.IdPuntoVenta
                LEFT JOIN Depositos d2 ON t1.IdDepositoDestino = d2.IdDeposito
                LEFT JOIN PuntosVenta pv2 ON t1.IdPuntoVentaDestino = pv2.IdPuntoVenta
                LEFT JOIN Clientes c ON t1.IdCliente = c.IdCliente ";

        public usrOperacionesUnificado()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, SelectOperaciones + "ORDER BY t1.Fecha DESC, t1.IdOperacionStock DESC");
            radGridView1.Columns["IdOperacionStock"].HeaderText = "Operación";
            radGridView1.Columns["TipoOperacion"].HeaderText = "Tipo de operación";
            radGridView1.BestFitColumns();
        }
    }
}
