/*
 * Totals the stock of each product variant across all deposits and points of sale. It shows one
 * row per variant, sorted by product, color and size.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Stock de cada variante, sumado entre depósitos y puntos de venta.
    /// </summary>
    public partial class usrStock : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrStock()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            // UNION ALL keeps identical rows, so 5 units in a deposit plus 5 in a point of sale
            // sum to 10 instead of collapsing to 5. The LEFT JOINs keep variants with no color,
            // size or inventory, and COALESCE turns their NULL sum into 0.
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, @"SELECT v.CodigoVariante, p.Producto, c.Color, t.Talle, COALESCE(SUM(s.Stock), 0) AS StockTotal
                FROM ProductosVariantes v
                INNER JOIN Productos p ON v.IdProducto = p.IdProducto
                LEFT JOIN Colores c ON v.IdColor = c.IdColor
                LEFT JOIN Talles t ON v.IdTalle = t.IdTalle
                LEFT JOIN (SELECT IdProductoVariante, Stock FROM InventarioDeposito
                           UNION ALL
                           SELECT IdProductoVariante, Stock FROM InventarioPuntoVenta) s ON s.IdProductoVariante = v.IdProductoVariante
                GROUP BY v.CodigoVariante, p.Producto, c.Color, t.Talle
                ORDER BY p.Producto, c.Color, t.Talle");
            radGridView1.Columns["CodigoVariante"].HeaderText = "Código de variante";
            radGridView1.Columns["StockTotal"].HeaderText = "Stock total";
            radGridView1.BestFitColumns();
        }
    }
}
