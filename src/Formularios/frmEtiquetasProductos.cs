/*
 * Prints product labels for a chosen product's variants. When the form loads it fills two checked
 * lists, one with the distinct colors and one with the distinct sizes found in that product's
 * ProductosVariantes rows, and every entry starts checked. On Accept it checks that at least one
 * color and one size are ticked and reads the copy count from the dropdown's Tag. It then looks up
 * the variant id for every checked color × size pair and prints each match through
 * PrinterProducto. IdProducto and Producto must be assigned before the form is shown, because Load
 * reads them.
 */
using Zaltelin.Models;
using Zaltelin.Services;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static Reglas.SQL;

namespace Zaltelin.Formularios
{
    public partial class frmEtiquetasProductos : Telerik.WinControls.UI.RadForm
    {
        #region Properties

        /// <summary>
        /// Static, so one instance is shared by every form instance and by the static LoadCheckBox.
        /// </summary>
        private static Reglas.SQL rdn = new Reglas.SQL();
        /// <summary>
        /// Embedded in both Load queries and in each variant lookup; its default of 0 would match
        /// whatever rows have IdProducto = 0.
        /// </summary>
        public int IdProducto { get; set; }
        public string Producto { get; set; }

        #endregion

        public frmEtiquetasProductos()
        {
            InitializeComponent();
        }

        private void frmEtiquetasProductos_Load(object sender, EventArgs e)
        {
            lblProducto.Text = this.Producto;

            //Colores
            var sbColor = new StringBuilder();
            sbColor.Append("SELECT t1.IdColor, t2.Color " + Environment.NewLine);
            sbColor.Append("FROM ProductosVariantes t1 " + Environment.NewLine);
            sbColor.Append("LEFT JOIN Colores t2 ON t1.IdColor = t2.IdColor " + Environment.NewLine);
            // GROUP BY collapses repeated variant rows, so a color used by three sizes appears
            // once in the list.
            sbColor.Append($"WHERE IdProducto = {IdProducto} " + Environment.NewLine);
            sbColor.Append("GROUP BY t1.IdColor, t2.Color");
            LoadCheckBox(chkColores, sbColor.ToString());

            //Talle
            var sbTalle = new StringBuilder();
            sbTalle.Append("SELECT t1.IdTalle, t2.Talle " + Environment.NewLine);
            sbTalle.Append("FROM ProductosVariantes t1 " + Environment.NewLine);
            sbTalle.Append("LEFT JOIN Talles t2 ON t1.IdTalle = t2.IdTalle " + Environment.NewLine);
            sbTalle.Append($"WHERE IdProducto = {IdProducto} " + Environment.NewLine);
            sbTalle.Append("GROUP BY t1.IdTalle, t2.Talle ");
            LoadCheckBox(chkTalles, sbTalle.ToString());
        }

        /// <summary>
        /// Column 0 becomes the item's id and column 1 its display text. Returns true whenever the
        /// query yields a table, even one with no rows, and false on a null table or an exception.
        /// </summary>
        public static bool LoadCheckBox(Telerik.WinControls.UI.RadCheckedListBox control, string query)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable dtDatos = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, query);
                if (dtDatos != null)
                {
                    // Clearing happens only after a non-null result, so a null result leaves any
                    // existing items in place.
                    control.Items.Clear();

                    for (int i = 0; i < dtDatos.Rows.Count; i++)
                    {
                        string value = dtDatos.Rows[i][0].ToString().Trim();
                        // The LEFT JOIN can return DBNull for the name; DBNull.ToString() gives an
                        // empty string, so such an entry shows blank text.
                        string detalle = dtDatos.Rows[i][1].ToString().Trim();

                        // Tag holds the id as a string, and bntAceptar_Click parses it back with
                        // int.Parse.
                        Telerik.WinControls.UI.ListViewDataItem item = new Telerik.WinControls.UI.ListViewDataItem
                        {
                            Value = value,
                            Tag = value,
                            Text = detalle,
                        };
                        control.Items.Add(item);
                        // Everything starts checked, so pressing Accept straight away prints every
                        // color and size combination.
                        item.CheckState = Telerik.WinControls.Enumerations.ToggleState.On; //Default check
                    }

                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and reported through the false return value.
                MessageBox.Show("Ocurrió un error al cargar la lista: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early returns and the catch, so the wait
                // cursor is always reset.
                Cursor.Current = Cursors.Default;
            }

        }

        private void bntCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bntAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // Validar que se hayan seleccionado al menos un color y un talle
                if (chkColores.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Por favor, seleccione al menos un color.", "Selección requerida", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (chkTalles.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Por favor, seleccione al menos un talle.", "Selección requerida", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Obtener la cantidad de copias desde el dropdown
                int cantidadCopias = int.Parse(cboCantidadEtiquetas.SelectedItem.Tag.ToString());

                // Iterar a través de las combinaciones de color y talle seleccionadas
                foreach (Telerik.WinControls.UI.ListViewDataItem itemColor in chkColores.CheckedItems)
                {
                    int idColor = int.Parse(itemColor.Tag.ToString());
                    
                    foreach (Telerik.WinControls.UI.ListViewDataItem itemTalle in chkTalles.CheckedItems)
                    {
                        int idTalle = int.Parse(itemTalle.Tag.ToString());

                        // Buscar el IdProductoVariante correspondiente a esta combinación
                        string queryVariante = $"SELECT IdProductoVariante FROM ProductosVariantes " +
                            $"WHERE IdProducto = {IdProducto} AND IdColor = {idColor} AND IdTalle = {idTalle}";
                        
                        DataTable dtVariante = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, queryVariante);

                        if (dtVariante != null && dtVariante.Rows.Count > 0)
                        {
                            // Si encontramos la variante, imprimir las etiquetas
                            int idProductoVariante = System.Convert.ToInt32(dtVariante.Rows[0]["IdProductoVariante"]);

                            PrinterProducto repo = new PrinterProducto("Productos", idProductoVariante, cantidadCopias);
                            repo.Imprimir();
                        }
                        else
                        {
                            // Si no se encuentra la variante, mostrar un mensaje
                            MessageBox.Show($"No se encontró variante para Color {idColor} y Talle {idTalle}.", 
                                "Variante no encontrada", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the remaining combinations; labels for earlier pairs have
                // already been sent to print.
                MessageBox.Show("Ocurrió un error durante la impresión: " + ex.Message, 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lnkTodosColores_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marcar todos los elementos en la lista de colores
            foreach (Telerik.WinControls.UI.ListViewDataItem item in chkColores.Items)
            {
                // Only sets the On state; this link never unchecks items.
                item.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        private void lnkTodosTalles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marcar todos los elementos en la lista de talles
            foreach (Telerik.WinControls.UI.ListViewDataItem item in chkTalles.Items)
            {
                // Same as the colors link, applied to the size list.
                item.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }
    }
}
