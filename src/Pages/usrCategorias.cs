/*
 * Grid page that lists categories by name each time PrepararControl runs.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Categorías de los productos.
    /// </summary>
    public partial class usrCategorias : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrCategorias()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdCategoria, Categoria FROM Categorias ORDER BY Categoria");
            // These lookups depend on the column names in the query above and throw if either one
            // is renamed.
            radGridView1.Columns["IdCategoria"].HeaderText = "Código";
            radGridView1.Columns["Categoria"].HeaderText = "Categoría";
            // Fitting after the headers are renamed sizes the columns to the new header text.
            radGridView1.BestFitColumns();
        }
    }
}
