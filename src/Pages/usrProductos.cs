/*
 * Lets the user browse, create, edit, delete and label products: a grid on the left lists every
 * product, and the panel on the right edits one product's fields, three photos and its color and
 * talle lists. PrepararControl fills the category list and the grid. Moving the grid's current row
 * loads that product through MostrarProducto. Nuevo and Editar switch to edit mode, and Salvar
 * validates, calls spSalvarProducto and then writes one variant row for each color×talle pair. The
 * shared field pk is -1 for a new product and otherwise holds the product being edited. The
 * picExisteFoto flags tell real photos apart from the placeholder image. Colors and talles live as
 * ';'-joined text in two autocomplete boxes whose suggestions come from database tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Reglas;
using Zaltelin.Formularios;
using Zaltelin.Handlers;
using Zaltelin.Models;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace Zaltelin.Pages
{
    public partial class usrProductos : UserControl, IPreparable
    {
        /// <summary>
        /// Shared by every instance of the control. All database access in this file goes through
        /// its GenericQuery overloads: a SQL string returns a DataTable, and a stored-procedure
        /// name with parameters returns a DataSet.
        /// </summary>
        static SQL rdn = new SQL();

        /// <summary>
        /// Id of the product in the edit panel. mnuNuevo sets it to -1 to mark an insert, VeoPk
        /// sets it from the grid, and a successful save sets it to the id the procedure returns.
        /// Until one of these runs it keeps the int default 0.
        /// </summary>
        int pk;
        /// <summary>
        /// VeoPk stores the index of the grid's current row here, and mnuNuevo resets it to -1.
        /// </summary>
        private int filaActual = -1;
        /// <summary>
        /// Each flag is true only while its picture box holds a loaded or stored photo. While the
        /// box shows the foto_producto placeholder the flag is false, and bntAceptar then sends an
        /// empty string, so the placeholder is never encoded and stored.
        /// </summary>
        bool picExisteFoto1;
        bool picExisteFoto2;
        bool picExisteFoto3;
        /// <summary>
        /// Re-entrancy guard for OnItemsCollectionChanged. That handler rewrites the box's Text,
        /// which rebuilds the items and would otherwise run the handler again from inside itself.
        /// </summary>
        private bool _isProcessingItemsChanged;
        // The suggestion boxes whose events SetupAutoComplete has subscribed.
        private readonly HashSet<RadAutoCompleteBox> cajasConEventos = new HashSet<RadAutoCompleteBox>();

        /// <summary>
        /// The price boxes are configured after InitializeComponent, because that call is what
        /// creates them.
        /// </summary>
        public usrProductos()
        {
            InitializeComponent();

            // Opciones asociadas a Precio de venta
            txtPrecio.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            // Numeric mask with the currency format under the es-AR culture, so the grouping and
            // decimal separators follow that culture whatever the machine's culture is. Both boxes
            // start at 0.
            txtPrecio.Mask = "c";
            txtPrecio.Culture = new CultureInfo("es-AR");
            txtPrecio.Value = 0;

            // Opciones asociadas a Precio mayorista
            txtMayorista.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            txtMayorista.Mask = "c";
            txtMayorista.Culture = new CultureInfo("es-AR");
            txtMayorista.Value = 0;
        }

        /// <summary>
        /// VisibleChanged fires both when the control is shown and when it is hidden. Each time,
        /// the form is cleared and put back in browse mode, so unsaved edits are dropped. The color
        /// and talle suggestions are also re-read from the database.
        /// </summary>
        private void usrProductos_VisibleChanged(object sender, EventArgs e)
        {
            LimpiarTodo();
            ActivarPaneles(1);
        }

        /// <summary>
        /// Categories load before the grid. Binding the grid can raise CurrentRowChanged, which
        /// leads to MostrarProducto setting cboCategorias.SelectedValue, and that needs the
        /// category items to exist already.
        /// </summary>
        public void PrepararControl()
        {
            CargarCategorias();
            CargarGrid(-1);
        }

        /// <summary>
        /// Resets every input to its empty state and rebuilds both suggestion sources with fresh
        /// tables from the database. VisibleChanged, mnuNuevo, mnuEliminar and MostrarProducto call
        /// it; MostrarProducto calls it before filling in a product.
        /// </summary>
        private void LimpiarTodo()
        {
            // Limpiar sección principal
            txtProducto.Text = string.Empty;
            txtDescripcion.Text = string.Empty;
            txtPrecio.Value = 0;
            txtMayorista.Value = 0;
            // No category is selected, so ValidarFormulario rejects a save until the user picks
            // one.
            cboCategorias.SelectedIndex = -1;
            txtColores.Text = string.Empty;
            txtTalles.Text = string.Empty;

            // Limpiar las fotos
            picExisteFoto1 = false;
            picExisteFoto2 = false;
            picExisteFoto3 = false;
            // The placeholder is shown, and the flags above are already false, so saving will not
            // encode it.
            picFoto1.Image = Properties.Resources.foto_producto;
            picFoto2.Image = Properties.Resources.foto_producto;
            picFoto3.Image = Properties.Resources.foto_producto;

            chkCatalogo.CheckState = CheckState.Unchecked;

            // Each call binds a new BindingSource over a newly queried table. Rows that AddColor
            // or AddTalle added in an earlier session survive only if they exist in the database.
            txtColores.DataBindings.Clear();
            txtTalles.DataBindings.Clear();
            SetupAutoComplete(txtColores, GetColoresDataSource(), "Color", "IdColor");
            SetupAutoComplete(txtTalles, GetTallesDataSource(), "Talle", "IdTalle");

            // Page 0 is the product-data page, so the photos page is never left open after a
            // reset.
            radPageView.SelectedPage = radPageView.Pages[0];
        }

        /// <summary>
        /// A value of 1 means browse mode: grid enabled, editor disabled, Salvar and Cancelar
        /// hidden. Any other value switches to edit mode. Disabling the grid while editing stops
        /// row changes from calling MostrarProducto and overwriting unsaved input.
        /// </summary>
        private void ActivarPaneles(int panel)
        {
            if (panel == 1)
            {
                gridDatos.Enabled = true;
                panelEdicion.Enabled = false;
                bntAceptar.Visible = false;
                bntCancelar.Visible = false;
            }
            else
            {
                gridDatos.Enabled = false;
                panelEdicion.Enabled = true;
                bntAceptar.Visible = true;
                bntCancelar.Visible = true;
            }

            // Repaints the scrollable panel after its parent's enabled state changes.
            radScrollablePanel1.Refresh();
        }

        /// <summary>
        /// Fills the dropdown with items whose Value is the int IdCategoria and whose Text is the
        /// name, in name order. MostrarProducto selects by that Value, and bntAceptar parses
        /// SelectedItem.Value as the category id.
        /// </summary>
        private void CargarCategorias()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable dtb = null;

                cboCategorias.Items.Clear();

                dtb = rdn.GenericQuery(Configuration.strConn, string.Format("SELECT IdCategoria, Categoria FROM Categorias ORDER BY Categoria"));

                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    RadListDataItem item = new RadListDataItem();

                    // A non-integer id makes int.Parse throw. The catch then shows the generic
                    // message and keeps the items added so far.
                    item.Value = int.Parse(dtb.Rows[i][0].ToString());
                    item.Text = dtb.Rows[i][1].ToString();

                    cboCategorias.Items.Add(item);
                }

                // No item is preselected, whatever the dropdown chose while items were being
                // added.
                cboCategorias.SelectedIndex = -1;
            }
            catch (Exception)
            {
                RadMessageBox.Show("Imposible cargar los datos, si el problema persiste contacte al administrador del sistema.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // The finally restores the cursor on both success and failure.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Binds the grid to IdProducto and Producto ordered by name. rowActual -1 keeps the grid's
        /// default selection; any other value reselects that row index. Every call in this file
        /// passes -1.
        /// </summary>
        private void CargarGrid(int rowActual)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DataTable dtb = rdn.GenericQuery(Configuration.strConn, string.Format("SELECT [IdProducto], [Producto] FROM [Productos] ORDER BY [Producto]"));
                gridDatos.DataSource = dtb;

                // The id column is hidden but still holds the value. VeoPk,
                // gridDatos_CurrentRowChanged, mnuImprimir and bntAceptar all read it through
                // Cells[0].
                gridDatos.Columns[0].IsVisible = false;
                gridDatos.Columns[1].Width = 325;

                if (rowActual != -1)
                {
                    // The previous row stops being current before the requested one is selected.
                    // If there is no selected row or the index is out of range, this throws and
                    // the catch shows the exception message.
                    gridDatos.SelectedRows[0].IsCurrent = false;

                    gridDatos.Rows[rowActual].IsSelected = true;
                    gridDatos.Rows[rowActual].IsCurrent = true;
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the IdProducto of the current row when exactly one row is selected, and records
        /// that row's index in filaActual. In every other case it shows a message and returns -1.
        /// mnuEditar and mnuEliminar stop as soon as they get -1.
        /// </summary>
        private int VeoPk()
        {
            try
            {
                if (gridDatos.SelectedRows.Count() == 1)
                {
                    GridViewRowInfo viewRowPK = gridDatos.CurrentRow;
                    filaActual = gridDatos.CurrentRow.Index;

                    // Unboxes the cell directly, so the cell must hold a boxed Int32. Any other
                    // type throws here, and the catch turns that into a message and -1.
                    return (int)viewRowPK.Cells[0].Value;
                }
                else
                {
                    RadMessageBox.Show("Debe seleccionar un item.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                return -1;
            }
        }

        /// <summary>
        /// Keeps the selected id in pk, so Salvar later updates that product and runs
        /// RebuildProductVariants instead of inserting.
        /// </summary>
        private void mnuEditar_Click(object sender, EventArgs e)
        {
            pk = VeoPk();
            if (pk == -1) return;
            MostrarProducto(pk);
            ActivarPaneles(2);
        }

        /// <summary>
        /// Points a box at a table of suggestions, with one column shown as text and another as the
        /// value. The same DataTable object later gets rows from AddColor and AddTalle, and
        /// OnItemsCollectionChanged and AgregarTodos* search it. AllowDuplicates false stops the
        /// box from taking the same token twice.
        /// </summary>
        private void SetupAutoComplete(RadAutoCompleteBox autoCompleteBox, DataTable dataSource, string displayMember, string valueMember)
        {
            // An empty DataMember makes the whole table the list.
            autoCompleteBox.AutoCompleteDataSource = new BindingSource(dataSource, "");
            autoCompleteBox.AutoCompleteDisplayMember = displayMember;
            autoCompleteBox.AutoCompleteValueMember = valueMember;

            autoCompleteBox.AllowDuplicates = false;
            autoCompleteBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // The drop-down is 400 pixels wide and 120 to 200 high. Together with the 40-pixel
            // item height and the wrapping set in OnVisualItemFormatting, long names get room for
            // a second line.
            autoCompleteBox.DropDownMaxSize = new Size(400, 200);
            autoCompleteBox.DropDownMinSize = new Size(400, 120);

            autoCompleteBox.ListElement.ItemHeight = 40;

            // LimpiarTodo calls this each time the control is shown or cleared, so the handlers are
            // subscribed on the first call for each box only.
            if (!cajasConEventos.Add(autoCompleteBox)) return;
            autoCompleteBox.ListElement.VisualItemFormatting += OnVisualItemFormatting;
            autoCompleteBox.Items.CollectionChanged += (s, e) => OnItemsCollectionChanged(autoCompleteBox, e);
        }

        /// <summary>
        /// Runs for each suggestion item drawn in either box. It left-aligns the text and lets it
        /// wrap.
        /// </summary>
        private void OnVisualItemFormatting(object sender, VisualItemFormattingEventArgs e)
        {
            e.VisualItem.TextAlignment = ContentAlignment.MiddleLeft;
            e.VisualItem.TextWrap = true;
        }

        /// <summary>
        /// Only Add events matter. The handler rebuilds Text from the current tokens and keeps a
        /// token only if it matches, trimmed and case-insensitively, some display value in the
        /// suggestion table; the first of any repeated token wins. Example: table Rojo, Azul and
        /// tokens "Rojo", "azul", "Fucsia", "rojo" give "Rojo;azul;". A token keeps the spelling it
        /// was typed with, not the table's spelling.
        /// </summary>
        private void OnItemsCollectionChanged(Telerik.WinControls.UI.RadAutoCompleteBox autoCompleteBox, Telerik.WinControls.Data.NotifyCollectionChangedEventArgs e)
        {
            // A nested call from the Text assignment below returns at once.
            if (_isProcessingItemsChanged)
            {
                return;
            }

            _isProcessingItemsChanged = true;

            try
            {
                if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Add)
                {
                    var bindingSource = autoCompleteBox.AutoCompleteDataSource as BindingSource;

                    var dataTable = bindingSource?.DataSource as DataTable;
                    if (dataTable != null)
                    {
                        var displayedValues = new List<string>();

                        foreach (var item in autoCompleteBox.Items)
                        {
                            string itemTextTrimmed = item.Text.Trim();

                            // Each token is checked against every table row, so the work grows
                            // with tokens × rows.
                            bool exists = dataTable.AsEnumerable().Any(row =>
                                row[autoCompleteBox.AutoCompleteDisplayMember].ToString().Trim()
                                  .Equals(itemTextTrimmed, StringComparison.OrdinalIgnoreCase));

                            if (exists &&
                                !displayedValues.Contains(itemTextTrimmed, StringComparer.OrdinalIgnoreCase))
                            {
                                displayedValues.Add(itemTextTrimmed);
                            }
                        }

                        // A trailing ';' is added only when something is left, so the next typed
                        // token starts after a separator. An empty list gives an empty Text.
                        autoCompleteBox.Text = string.Join(";", displayedValues) +
                                               (displayedValues.Any() ? ";" : "");
                    }
                }
            }
            finally
            {
                // The finally clears the flag even when an exception escapes, so later Add events
                // are handled again.
                _isProcessingItemsChanged = false;
            }
        }

        /// <summary>
        /// Returns one (value, text) pair per token, in order and untrimmed. ValueTuple is the
        /// item's Value as a string, or null when it has none. ValidarDuplicados, ValidarVariantes
        /// and RebuildProductVariants all skip empty values.
        /// </summary>
        private List<(string ValueTuple, string DisplayTuple)> GetValuesAutoCompleteBox(Telerik.WinControls.UI.RadAutoCompleteBox autoCompleteBox)
        {
            List<(string ValueTuple, string DisplayTuple)> valores = new List<(string ValueTuple, string DisplayTuple)>();

            foreach (var item in autoCompleteBox.Items)
            {
                var valueNoTrim = item.Value?.ToString();
                var displayNoTrim = item.Text;

                valores.Add((valueNoTrim, displayNoTrim));
            }

            return valores;
        }

        /// <summary>
        /// The column names IdColor and Color must match the ones SetupAutoComplete, AddColor and
        /// AgregarTodosColores use. The name order sets the order in which "add all" appends
        /// colors.
        /// </summary>
        private DataTable GetColoresDataSource()
        {
            return rdn.GenericQuery(Configuration.strConn, string.Format("SELECT IdColor, Color FROM Colores ORDER BY Color "));
        }

        /// <summary>
        /// The column names IdTalle and Talle must match SetupAutoComplete, AddTalle and
        /// AgregarTodosTalles. The order sets how "add all" appends talles.
        /// </summary>
        private DataTable GetTallesDataSource()
        {
            return rdn.GenericQuery(Configuration.strConn, string.Format("SELECT IdTalle, Talle FROM Talles ORDER BY Talle"));
        }

        /// <summary>
        /// The dialog gets "C" as its mode; lnkMasTalle passes "T". If the dialog returns OK, its
        /// entered text and its ValorIdentity id go into AddColor. Declining the first confirmation
        /// does nothing and shows no message.
        /// </summary>
        private void lnkMasColor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (RadMessageBox.Show(this, "¿Desea confirmar la adición de un nuevo color? Este color se agregará de forma global y estará disponible para todos los productos.", "Adicionar", MessageBoxButtons.OKCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button2, RightToLeft.No) == DialogResult.OK)
            {
                using (var formAdicionar = new frmAdicionarTalleColor())
                {
                    formAdicionar.TalleColor = "C";
                    if (formAdicionar.ShowDialog() == DialogResult.OK)
                    {
                        AddColor(txtColores, formAdicionar.TextoIngresado, formAdicionar.ValorIdentity);
                    }
                    else
                    {
                        // This message appears only when the dialog itself is cancelled.
                        MessageBox.Show("Operación cancelada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Does two things. First it makes sure the suggestion table has a row with this IdColor;
        /// the check is by id, not by name. Then it appends the trimmed name to Text unless the
        /// name is already there, compared case-insensitively. Example: Text "Rojo;" plus "azul "
        /// gives "Rojo;azul;", while adding "ROJO" leaves it unchanged. MostrarProducto uses it to
        /// restore a product's saved colors.
        /// </summary>
        private void AddColor(Telerik.WinControls.UI.RadAutoCompleteBox autoCompleteBox, string newDisplayValue, int newValue)
        {
            var bindingSource = autoCompleteBox.AutoCompleteDataSource as BindingSource;

            if (bindingSource != null)
            {
                var dataSource = bindingSource.DataSource as DataTable;

                // A color already among the suggestions is not added again.
                if (dataSource != null && !dataSource.AsEnumerable().Any(r => Convert.ToInt32(r["IdColor"]) == newValue))
                {
                    var newRow = dataSource.NewRow();
                    newRow["Color"] = newDisplayValue;
                    newRow["IdColor"] = newValue;

                    // The row is added before Text changes. OnItemsCollectionChanged keeps only
                    // tokens found in this table, so a new color typed into Text first would be
                    // dropped.
                    dataSource.Rows.Add(newRow);

                    // false means only the list's contents changed, not its columns. The box
                    // refreshes its suggestions so the new color appears.
                    bindingSource.ResetBindings(false);
                }
            }

            string valueToAdd = newDisplayValue.Trim();
            if (!string.IsNullOrEmpty(valueToAdd))
            {
                // RemoveEmptyEntries stops the trailing ';' from producing a blank entry.
                var existingValues = autoCompleteBox.Text
                    .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim())
                    .ToList();

                if (!existingValues.Contains(valueToAdd, StringComparer.OrdinalIgnoreCase))
                {
                    // Appending adds a token to the box, and the Add handler then rewrites Text
                    // from the accepted tokens.
                    autoCompleteBox.Text += valueToAdd + ";";
                }
            }
        }

        private void lnkAgregarColores_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AgregarTodosColores(txtColores);
        }

        /// <summary>
        /// Merges every Color in the suggestion table into the current tokens. Existing tokens keep
        /// their order, and missing colors follow in table order, compared case-insensitively.
        /// Example: Text "Verde;" with table Azul, Rojo, Verde gives "Verde;Azul;Rojo;".
        /// </summary>
        private void AgregarTodosColores(Telerik.WinControls.UI.RadAutoCompleteBox autoCompleteBox)
        {
            var bindingSource = autoCompleteBox.AutoCompleteDataSource as BindingSource;
            if (bindingSource != null)
            {
                var dataTable = bindingSource.DataSource as DataTable;
                if (dataTable != null)
                {
                    var existingValues = autoCompleteBox.Text
                        .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(x => x.Trim())
                        .ToList();

                    foreach (DataRow row in dataTable.Rows)
                    {
                        string dataValue = row["Color"].ToString().Trim();
                        if (!existingValues.Contains(dataValue, StringComparer.OrdinalIgnoreCase))
                        {
                            existingValues.Add(dataValue);
                        }
                    }

                    // Text is replaced once with the merged list instead of once per color, so the
                    // Add handler rewrites it only once.
                    autoCompleteBox.Text = string.Join(";", existingValues) + (existingValues.Any() ? ";" : "");
                }
            }
        }

        /// <summary>
        /// Same flow as lnkMasColor, with mode "T" and AddTalle.
        /// </summary>
        private void lnkMasTalle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (RadMessageBox.Show(this, "¿Desea confirmar la adición de un nuevo talle? Este talle se agregará de forma global y estará disponible para todos los productos.", "Adicionar", MessageBoxButtons.OKCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button2, RightToLeft.No) == DialogResult.OK)
            {
                using (var formAdicionar = new frmAdicionarTalleColor())
                {
                    formAdicionar.TalleColor = "T";
                    if (formAdicionar.ShowDialog() == DialogResult.OK)
                    {
                        AddTalle(txtTalles, formAdicionar.TextoIngresado, formAdicionar.ValorIdentity);
                    }
                    else
                    {
                        MessageBox.Show("Operación cancelada.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as AddColor on the Talle and IdTalle columns: the table row is ensured by id
        /// first, then the name is appended if missing.
        /// </summary>
        private void AddTalle(Telerik.WinControls.UI.RadAutoCompleteBox autoCompleteBox, string newDisplayValue, int newValue)
        {
            var bindingSource = autoCompleteBox.AutoCompleteDataSource as BindingSource;

            if (bindingSource != null)
            {
                var dataSource = bindingSource.DataSource as DataTable;

                // A talle already among the suggestions is not added again.
                if (dataSource != null && !dataSource.AsEnumerable().Any(r => Convert.ToInt32(r["IdTalle"]) == newValue))
                {
                    var newRow = dataSource.NewRow();
                    newRow["Talle"] = newDisplayValue;
                    newRow["IdTalle"] = newValue;

                    dataSource.Rows.Add(newRow);

                    bindingSource.ResetBindings(false);
                }
            }

            // An empty or blank name adds nothing to Text, though the table row above may already
            // have been added.
            string valueToAdd = newDisplayValue.Trim();
            if (!string.IsNullOrEmpty(valueToAdd))
            {
                var existingValues = autoCompleteBox.Text
                    .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim())
                    .ToList();

                if (!existingValues.Contains(valueToAdd, StringComparer.OrdinalIgnoreCase))
                {
                    autoCompleteBox.Text += valueToAdd + ";";
                }
            }
        }

        private void lnkAgregarTalles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AgregarTodosTalles(txtTalles);
        }

        /// <summary>
        /// Same merge as AgregarTodosColores on the Talle column. Example: Text "M;" with table L,
        /// M, S gives "M;L;S;".
        /// </summary>
        private void AgregarTodosTalles(Telerik.WinControls.UI.RadAutoCompleteBox autoCompleteBox)
        {
            var bindingSource = autoCompleteBox.AutoCompleteDataSource as BindingSource;
            if (bindingSource != null)
            {
                var dataTable = bindingSource.DataSource as DataTable;
                if (dataTable != null)
                {
                    var existingValues = autoCompleteBox.Text
                        .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(x => x.Trim())
                        .ToList();

                    foreach (DataRow row in dataTable.Rows)
                    {
                        string dataValue = row["Talle"].ToString().Trim();
                        if (!existingValues.Contains(dataValue, StringComparer.OrdinalIgnoreCase))
                        {
                            existingValues.Add(dataValue);
                        }
                    }

                    autoCompleteBox.Text = string.Join(";", existingValues) + (existingValues.Any() ? ";" : "");
                }
            }
        }

        /// <summary>
        /// Only the chosen talles are cleared; the suggestion table stays. An empty Text makes
        /// ValidarFormulario reject the save.
        /// </summary>
        private void lnkLimpiarTalles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtTalles.Text = string.Empty;
        }

        /// <summary>
        /// Only the chosen colors are cleared; the suggestions stay. An empty Text blocks saving.
        /// </summary>
        private void lnkLimpiarColores_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtColores.Text = string.Empty;
        }

        /// <summary>
        /// pk -1 marks the next save as an insert, so ValidarNombreProducto runs and all
        /// color×talle pairs are inserted. The grid keeps its current row but is disabled.
        /// </summary>
        private void mnuNuevo_Click(object sender, EventArgs e)
        {
            pk = -1;
            filaActual = -1;
            LimpiarTodo();
            ActivarPaneles(2);
        }

        /// <summary>
        /// Only switches back to browse mode. The fields keep the edited values until a row change,
        /// a visibility change or Nuevo reloads or clears them.
        /// </summary>
        private void bntCancelar_Click(object sender, EventArgs e)
        {
            ActivarPaneles(1);
        }

        /// <summary>
        /// Returns true as soon as a non-empty trimmed id, or a non-empty trimmed text, appears
        /// twice, compared case-insensitively. Blanks are ignored. Example: [("3","Rojo"),
        /// ("","rojo ")] skips the empty id, but "Rojo" and "rojo" collide, so the result is true.
        /// </summary>
        private bool ValidarDuplicados(List<(string ValueTuple, string DisplayTuple)> valores)
        {
            HashSet<string> idsSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> displaysSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var (idItem, displayItem) in valores)
            {
                string idTrimmed = (idItem ?? "").Trim();
                string displayTrimmed = (displayItem ?? "").Trim();

                if (!string.IsNullOrEmpty(idTrimmed))
                {
                    if (!idsSet.Add(idTrimmed)) { return true; }
                }
                if (!string.IsNullOrEmpty(displayTrimmed))
                {
                    if (!displaysSet.Add(displayTrimmed)) { return true; }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks both lists every time and returns true if either one has a repeated id or name.
        /// </summary>
        private bool ValidarAutoCompletes()
        {
            bool existedDuplicate = false;

            List<(string ValueTuple, string DisplayTuple)> valoresColores = GetValuesAutoCompleteBox(txtColores);
            List<(string ValueTuple, string DisplayTuple)> valoresTalles = GetValuesAutoCompleteBox(txtTalles);

            if (ValidarDuplicados(valoresColores))
            {
                existedDuplicate = true;
            }

            if (ValidarDuplicados(valoresTalles))
            {
                existedDuplicate = true;
            }

            return existedDuplicate;
        }

        /// <summary>
        /// Returns true when something required is missing: product name or description empty after
        /// trimming, no category selected, or either the color text or the talle text empty. Prices
        /// and photos are not checked, so a price of 0 passes.
        /// </summary>
        private bool ValidarFormulario()
        {
            bool existedEmpty = false;

            if (txtProducto.Text.Trim().Length == 0)
            {
                existedEmpty = true;
            }

            if (txtDescripcion.Text.Trim().Length == 0)
            {
                existedEmpty = true;
            }

            if (cboCategorias.SelectedIndex == -1)
            {
                existedEmpty = true;
            }

            if (txtColores.Text == string.Empty || txtTalles.Text == string.Empty)
            {
                existedEmpty = true;
            }

            return existedEmpty;
        }

        /// <summary>
        /// Runs only for a new product (pk -1): true when a product with the same trimmed name
        /// already exists. For an update it always returns false, so no name check happens when
        /// editing.
        /// </summary>
        private bool ValidarNombreProducto()
        {
            if (pk == -1)
            {
                // Cuando se agrega un producto
                bool existedDuplicate = false;

                // Single quotes are doubled so that a name containing an apostrophe stays inside
                // the SQL literal.
                DataTable dataTable = rdn.GenericQuery(Configuration.strConn, string.Format("SELECT COUNT(*) FROM Productos WHERE LTRIM(RTRIM(Producto)) = '{0}'", txtProducto.Text.Trim().Replace("'", "''")));

                // The only cell holds COUNT(*).
                if (dataTable != null && int.Parse(dataTable.Rows[0][0].ToString()) > 0)
                {
                    existedDuplicate = true;
                }

                return existedDuplicate;
            }
            else
            {
                // Cuando se actualiza un producto
                return false;
            }
        }

        /// <summary>
        /// Builds comma-separated lists of the distinct non-empty color ids and talle ids, then
        /// counts this product's variant rows that use any of those colors and, separately, any of
        /// those talles. Returns true if either count is above zero. Example: color ids "3", "7",
        /// "3" become "3,7".
        /// </summary>
        private bool ValidarVariantes()
        {
            bool existeVariante = false;

            List<(string ValueTuple, string DisplayTuple)> valoresColores = GetValuesAutoCompleteBox(txtColores);
            List<(string ValueTuple, string DisplayTuple)> valoresTalles = GetValuesAutoCompleteBox(txtTalles);

            string valoresColoresString = string.Join(
                                              ",",
                                              valoresColores
                                                  .Select(c => (c.ValueTuple ?? "").Trim())
                                                  .Where(id => !string.IsNullOrEmpty(id))
                                                  .Distinct(StringComparer.OrdinalIgnoreCase)
                                          );

            string valoresTallesString = string.Join(
                                             ",",
                                             valoresTalles
                                                 .Select(t => (t.ValueTuple ?? "").Trim())
                                                 .Where(id => !string.IsNullOrEmpty(id))
                                                 .Distinct(StringComparer.OrdinalIgnoreCase)
                                         );

            string queryCantidadColores = $@"SELECT COUNT(*) FROM ProductosVariantes WHERE IdColor IN ({valoresColoresString}) AND IdProducto = '{pk}'";
            string queryCantidadTalles = $@"SELECT COUNT(*) FROM ProductosVariantes WHERE IdTalle IN ({valoresTallesString}) AND IdProducto = '{pk}'";

            DataTable dataTableColor = rdn.GenericQuery(Configuration.strConn, queryCantidadColores);

            if (dataTableColor != null && int.Parse(dataTableColor.Rows[0][0].ToString()) > 0)
            {
                existeVariante = true;
            }

            DataTable dataTableTalle = rdn.GenericQuery(Configuration.strConn, queryCantidadTalles);

            if (dataTableTalle != null && int.Parse(dataTableTalle.Rows[0][0].ToString()) > 0)
            {
                existeVariante = true;
            }

            return existeVariante;
        }

        /// <summary>
        /// Flow: confirm, then ValidarFormulario, ValidarNombreProducto and ValidarAutoCompletes,
        /// then spSalvarProducto, then the variant writes, then the grid reload and browse mode.
        /// Each validation failure resets the cursor, shows its message and returns, leaving edit
        /// mode on. Any exception shows a generic message and also stays in edit mode.
        /// </summary>
        private void bntAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // The same question is asked for both new and existing products. Declining returns
                // without validating or saving.
                if (RadMessageBox.Show(this, "¿Confirma agregar un nuevo producto?", "Atención", MessageBoxButtons.OKCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button2, RightToLeft.No) == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (ValidarFormulario())
                    {
                        Cursor.Current = Cursors.Default;

                        RadMessageBox.Show("Todos los campos son obligatorios, por favor verique y vuelva a salvar el registro.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                    else
                    {
                        if (ValidarNombreProducto())
                        {
                            Cursor.Current = Cursors.Default;

                            RadMessageBox.Show("Ya existe un producto con ese nombre, por favor verique y vuelva a salvar el registro.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                            return;
                        }

                        if (ValidarAutoCompletes())
                        {
                            Cursor.Current = Cursors.Default;

                            RadMessageBox.Show("Existen talles y/o colores duplicados, por favor verique y vuelva a salvar el registro.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                            return;
                        }
                    }

                    // The masked value is the number itself, read whatever the current culture.
                    decimal precioVenta = Convert.ToDecimal(txtPrecio.Value);
                    decimal precioMayorista = Convert.ToDecimal(txtMayorista.Value);

                    // @IdProducto carries pk, which is -1 for a new product. Each @Foto parameter
                    // carries the JPEG data-URI text from PictureBox2Base64, or "" when that
                    // slot's flag is false.
                    var parametros = new System.Data.SqlClient.SqlParameter[]
                     {
                        new System.Data.SqlClient.SqlParameter("@IdProducto", SqlDbType.Int) { Value = pk },
                        new System.Data.SqlClient.SqlParameter("@Producto", SqlDbType.VarChar) { Value = txtProducto.Text.Trim() },
                        new System.Data.SqlClient.SqlParameter("@Descripcion", SqlDbType.VarChar) { Value = txtDescripcion.Text.Trim() },
                        new System.Data.SqlClient.SqlParameter("@Precio", SqlDbType.Decimal) { Value = precioVenta },
                        new System.Data.SqlClient.SqlParameter("@Mayorista", SqlDbType.Decimal) { Value = precioMayorista },
                        new System.Data.SqlClient.SqlParameter("@IdCategoria", SqlDbType.Int) { Value = int.Parse(cboCategorias.SelectedItem.Value.ToString()) },
                        new System.Data.SqlClient.SqlParameter("@Foto1", SqlDbType.Text) { Value = (picExisteFoto1 ? PictureBox2Base64(picFoto1) : "") },
                        new System.Data.SqlClient.SqlParameter("@Foto2", SqlDbType.Text) { Value = (picExisteFoto2 ? PictureBox2Base64(picFoto2) : "") },
                        new System.Data.SqlClient.SqlParameter("@Foto3", SqlDbType.Text) { Value = (picExisteFoto3 ? PictureBox2Base64(picFoto3) : "") },
                        new System.Data.SqlClient.SqlParameter("@Catalogo", SqlDbType.Bit) { Value = chkCatalogo.CheckState == CheckState.Checked }
                     };

                    // Uses the stored-procedure overload, which returns a DataSet.
                    DataSet dstData = rdn.GenericQuery(Configuration.strConn, "spSalvarProducto", parametros);

                    // The first cell of the first result table is taken as the product's id, for
                    // inserts and updates alike.
                    int ultimaPK = int.Parse(dstData.Tables[0].Rows[0][0].ToString());

                    // A new product gets one spSalvarProductoVariante call for each color×talle
                    // pair. Example: 2 colors and 3 talles make 6 calls. These calls run
                    // separately, after the product is saved.
                    if (pk == -1)
                    {
                        List<(string ValueTuple, string DisplayTuple)> valoresColores = GetValuesAutoCompleteBox(txtColores);
                        List<(string ValueTuple, string DisplayTuple)> valoresTalles = GetValuesAutoCompleteBox(txtTalles);

                        foreach (var valorColor in valoresColores)
                        {
                            foreach (var valorTalle in valoresTalles)
                            {
                                var parametrosVariante = new System.Data.SqlClient.SqlParameter[]
                                {
                                  new System.Data.SqlClient.SqlParameter("@IdProducto", SqlDbType.Int) { Value = ultimaPK },
                                  new System.Data.SqlClient.SqlParameter("@IdColor", SqlDbType.Int) { Value = valorColor.ValueTuple },
                                  new System.Data.SqlClient.SqlParameter("@IdTalle", SqlDbType.Int) { Value = valorTalle.ValueTuple }
                                };

                                rdn.GenericQuery(Configuration.strConn, "spSalvarProductoVariante", parametrosVariante);
                            }
                        }
                    }
                    else
                    {
                        // An existing product's variants are changed by difference instead of
                        // being re-inserted.
                        RebuildProductVariants(ultimaPK);
                    }

                    radPageView.SelectedPage = radPageView.Pages[0];

                    // pk takes the saved id before the reload, so the lookup below can find that
                    // row.
                    pk = ultimaPK;

                    // The grid is reloaded and the saved product's row is made current again.
                    CargarGrid(-1);
                    // Setting CurrentRow raises CurrentRowChanged, which reloads the saved product
                    // into the fields through MostrarProducto. FirstOrDefault gives null when the
                    // id is not in the grid.
                    gridDatos.CurrentRow = gridDatos.Rows.FirstOrDefault(r => Convert.ToInt32(r.Cells[0].Value) == pk);
                    ActivarPaneles(1);

                    RadMessageBox.Show("El producto se actualizó exitosamente.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            catch (Exception)
            {
                RadMessageBox.Show("Se produjo un error inesperado al salvar el producto, pongase en contacto con administrador.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The parameter pk hides the field of the same name. The method reads the product's
        /// current variants and builds the wanted set as every selected color id paired with every
        /// selected talle id. It deletes current pairs that are no longer wanted, inserts wanted
        /// pairs that are missing, and reports deletions that were refused. Example: current (1,10)
        /// and (1,11), colors {1,2}, talles {10}: wanted is (1,10) and (2,10), so (1,11) is deleted
        /// and (2,10) inserted.
        /// </summary>
        private void RebuildProductVariants(int pk)
        {
            string queryObtenerVariantes = $@"
                SELECT IdProductoVariante, IdColor, IdTalle
                FROM ProductosVariantes
                WHERE IdProducto = {pk}
            ";

            var dataTableVariantes = rdn.GenericQuery(Configuration.strConn, queryObtenerVariantes);

            // Field<int> needs non-null int columns. A NULL or another type throws, and the
            // exception reaches bntAceptar's catch.
            var variantesActuales = dataTableVariantes.AsEnumerable()
                .Select(r => (
                    IdProductoVariante: r.Field<int>("IdProductoVariante"),
                    IdColor: r.Field<int>("IdColor"),
                    IdTalle: r.Field<int>("IdTalle")
                )).ToList();

            // Tokens without a value are left out, and the remaining values are parsed as ints and
            // made distinct.
            List<int> nuevosColores = GetValuesAutoCompleteBox(txtColores)
                .Where(x => !string.IsNullOrWhiteSpace(x.ValueTuple))
                .Select(x => int.Parse(x.ValueTuple))
                .Distinct()
                .ToList();

            List<int> nuevosTalles = GetValuesAutoCompleteBox(txtTalles)
                .Where(x => !string.IsNullOrWhiteSpace(x.ValueTuple))
                .Select(x => int.Parse(x.ValueTuple))
                .Distinct()
                .ToList();

            var nuevasVariantes = new List<(int IdColor, int IdTalle)>();
            foreach (int c in nuevosColores)
            {
                foreach (int t in nuevosTalles)
                {
                    nuevasVariantes.Add((c, t));
                }
            }

            var variantesAEliminar = new List<(int IdProductoVariante, int IdColor, int IdTalle)>();
            foreach (var variante in variantesActuales)
            {
                bool loEncontre = nuevasVariantes.Any(u => u.IdColor == variante.IdColor && u.IdTalle == variante.IdTalle);
                if (!loEncontre)
                {
                    variantesAEliminar.Add(variante);
                }
            }

            var variantesAInsertar = new List<(int IdColor, int IdTalle)>();
            foreach (var u in nuevasVariantes)
            {
                bool yaExiste = variantesActuales.Any(b => b.IdColor == u.IdColor && b.IdTalle == u.IdTalle);
                if (!yaExiste)
                {
                    variantesAInsertar.Add(u);
                }
            }

            List<(int IdColor, int IdTalle, string Mensaje)> erroresAlEliminar = new List<(int IdColor, int IdTalle, string Mensaje)>();

            // Deletions run before insertions. A refused deletion does not stop the inserts.
            foreach (var variante in variantesAEliminar)
            {
                var parameters = new System.Data.SqlClient.SqlParameter[] { 
                    new System.Data.SqlClient.SqlParameter("@IdProductoVariante", variante.IdProductoVariante)
                };

                // The procedure is expected to return a row with Resultado and Mensaje, where
                // Resultado -1 means the variant was not removed. The (int) cast requires
                // Resultado to be an int.
                var result = rdn.GenericQuery(Configuration.strConn, "spEliminarProductoVariante", parameters);

                if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    DataRow filaResultado = result.Tables[0].Rows[0];
                    int resultado = (int)filaResultado["Resultado"];

                    string mensaje = filaResultado["Mensaje"].ToString();

                    if (resultado == -1)
                    {
                        erroresAlEliminar.Add((variante.IdColor, variante.IdTalle, mensaje));
                    }
                }
                else
                {
                    // A call that returns no rows is also counted as a failed deletion.
                    erroresAlEliminar.Add((
                        variante.IdColor,
                        variante.IdTalle,
                        "Error al eliminar: spEliminarProductoVariante no devolvió datos."
                    ));
                }
            }

            foreach (var nuevaVar in variantesAInsertar)
            {
                var parametrosInsert = new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@IdProducto", pk), new System.Data.SqlClient.SqlParameter("@IdColor", nuevaVar.IdColor), new System.Data.SqlClient.SqlParameter("@IdTalle", nuevaVar.IdTalle) };

                rdn.GenericQuery(Configuration.strConn, "spSalvarProductoVariante", parametrosInsert);
            }

            // Refused deletions are only reported: those variant rows stay in the database, while
            // the inserts above have already been made.
            if (erroresAlEliminar.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("No se pudieron eliminar las siguientes variantes (podrían tener movimientos en stock u operaciones):\n");

                foreach (var err in erroresAlEliminar)
                {
                    sb.AppendLine($"- {err.Mensaje}");
                }

                RadMessageBox.Show(sb.ToString(), "Advertencia", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void picFoto1_DoubleClick(object sender, EventArgs e)
        {
            CargarFoto(1);
        }

        private void picFoto2_DoubleClick(object sender, EventArgs e)
        {
            CargarFoto(2);
        }

        private void picFoto3_DoubleClick(object sender, EventArgs e)
        {
            CargarFoto(3);
        }

        /// <summary>
        /// Asks for an image file, loads it into the slot given by id (1 to 3) and marks that slot
        /// as holding a real photo. Any other id loads the image but assigns it nowhere.
        /// </summary>
        private void CargarFoto(int id)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Seleccionar imagen";
                openFileDialog.Filter = "Archivos de imagen|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Read from a copy in memory, so the file is not kept open.
                        Image loadedImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog.FileName)));

                        // The MemoryStream is not disposed here, because GDI+ needs the stream to
                        // stay open for as long as an Image created from it is in use.
                        switch (id)
                        {
                            case 1:
                                // The old image is disposed before the new one is assigned, which
                                // frees its GDI+ resources.
                                picFoto1.Image?.Dispose();
                                picFoto1.Image = loadedImage;
                                picExisteFoto1 = true;
                                break;
                            case 2:
                                picFoto2.Image?.Dispose();
                                picFoto2.Image = loadedImage;
                                picExisteFoto2 = true;
                                break;
                            case 3:
                                picFoto3.Image?.Dispose();
                                picFoto3.Image = loadedImage;
                                picExisteFoto3 = true;
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failure happens before the switch, so the previous image and flag
                        // stay unchanged.
                        MessageBox.Show($"Error: {ex.Message}");
                    }
                }
            }
        }

        /// <summary>
        /// The placeholder is restored and the flag cleared, so the next save stores "" for this
        /// slot.
        /// </summary>
        private void lnkLimpiarFoto1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            picFoto1.Image?.Dispose();
            picFoto1.Image = Properties.Resources.foto_producto;
            picExisteFoto1 = false;
        }

        private void lnkLimpiarFoto2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            picFoto2.Image?.Dispose();
            picFoto2.Image = Properties.Resources.foto_producto;
            picExisteFoto2 = false;
        }

        private void lnkLimpiarFoto3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            picFoto3.Image?.Dispose();
            picFoto3.Image = Properties.Resources.foto_producto;
            picExisteFoto3 = false;
        }

        /// <summary>
        /// Scales the image to fit within 640×480 while keeping its aspect ratio, and never
        /// enlarges it. It draws the result into a new 24-bit bitmap, so transparent parts of a PNG
        /// are drawn over the bitmap's initially zeroed, black pixels. It then encodes JPEG at
        /// quality 80 and returns a data-URI string. Example: 1920×1080 gives ratios 0.333 and
        /// 0.444, so ratio 0.333 and a 640×360 output; 400×300 stays 400×300.
        /// </summary>
        public string PictureBox2Base64(PictureBox pictureBox, bool usarTamanoPictureBox = false)
        {
            int maxWidth = 640;
            int maxHeight = 480;
            long compressionQuality = 80L;

            if (pictureBox == null)
                throw new ArgumentNullException("pictureBox", "El PictureBox no puede ser nulo.");

            if (pictureBox.Image == null)
                throw new InvalidOperationException("El PictureBox no contiene ninguna imagen.");

            // With usarTamanoPictureBox the box's client size is used as the source size, but the
            // whole image is still drawn into the target. Every call in this file uses the default
            // false.
            int originalWidth = usarTamanoPictureBox ? pictureBox.ClientSize.Width : pictureBox.Image.Width;
            int originalHeight = usarTamanoPictureBox ? pictureBox.ClientSize.Height : pictureBox.Image.Height;

            float ratioX = (float)maxWidth / originalWidth;
            float ratioY = (float)maxHeight / originalHeight;
            float ratio = Math.Min(ratioX, ratioY);

            // The (int) casts truncate, so scaled sizes round down.
            int newWidth = ratio < 1 ? (int)(originalWidth * ratio) : originalWidth;
            int newHeight = ratio < 1 ? (int)(originalHeight * ratio) : originalHeight;

            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (Bitmap resizedBitmap = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb))
                    {
                        using (Graphics graphics = Graphics.FromImage(resizedBitmap))
                        {
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            graphics.DrawImage(pictureBox.Image, new Rectangle(0, 0, newWidth, newHeight));
                        }

                        // GetEncoder supplies the codec whose format id matches JPEG. The quality
                        // parameter is the only encoder setting.
                        var jpegCodec = GetEncoder(ImageFormat.Jpeg);
                        var encoderParams = new EncoderParameters(1);
                        var qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, compressionQuality);
                        encoderParams.Param[0] = qualityParam;

                        resizedBitmap.Save(stream, jpegCodec, encoderParams);
                    }

                    string base64String = Convert.ToBase64String(stream.ToArray());

                    // Base64ToImage strips this same prefix when reading the photo back.
                    return $"data:image/jpeg;base64,{base64String}";
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying the message. In bntAceptar
                // that ends in the generic save-error message.
                throw new Exception($"Error al convertir la imagen: {ex.Message}");
            }
        }

        /// <summary>
        /// Linear search of the installed codecs for one whose FormatID equals the format's Guid.
        /// Returns null if none matches.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (var codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Fires when the user moves through the grid and also when code sets CurrentRow or rebinds
        /// the grid. A null row or a null id cell is ignored.
        /// </summary>
        private void gridDatos_CurrentRowChanged(object sender, Telerik.WinControls.UI.CurrentRowChangedEventArgs e)
        {
            if (e.CurrentRow != null && e.CurrentRow.Cells[0].Value != null)
            {
                // The id goes through ToString and int.Parse, so any cell type whose text is an
                // integer works.
                int currentId = int.Parse(e.CurrentRow.Cells[0].Value.ToString());

                MostrarProducto(currentId);
            }
        }

        /// <summary>
        /// Clears the editor, loads the product row into the fields and photos, then loads the
        /// distinct talles and colors of its variants through AddTalle and AddColor. Those calls
        /// also restore suggestion rows that may be missing. If there is no row for the id, Rows[0]
        /// throws and the catch shows its message, leaving the fields partly filled.
        /// </summary>
        private void MostrarProducto(int idProducto)
        {
            // Datos productos
            try
            {
                // LimpiarTodo selects page 0 again right after this.
                radPageView.SelectedPage = radPageView.Pages[0];

                LimpiarTodo();

                DataTable dataTablePrincipal = rdn.GenericQuery(Configuration.strConn, $"SELECT * FROM Productos WHERE IdProducto = {idProducto}");

                txtProducto.Text = dataTablePrincipal.Rows[0]["Producto"].ToString();
                txtDescripcion.Text = dataTablePrincipal.Rows[0]["Descripcion"].ToString();
                txtPrecio.Value = decimal.Parse(dataTablePrincipal.Rows[0]["Precio"].ToString());
                txtMayorista.Value = decimal.Parse(dataTablePrincipal.Rows[0]["Mayorista"].ToString());
                // Works because the items' Values are the int ids set in CargarCategorias.
                cboCategorias.SelectedValue = int.Parse(dataTablePrincipal.Rows[0]["IdCategoria"].ToString());
                // The bit column's text is "True" or "False". A DBNull gives "", which makes
                // bool.Parse throw and sends control to the catch.
                chkCatalogo.CheckState = bool.Parse(dataTablePrincipal.Rows[0]["Catalogo"].ToString()) ? CheckState.Checked : CheckState.Unchecked;

                // A DBNull photo becomes "" through ToString and is treated as no photo.
                string foto1Base64 = dataTablePrincipal.Rows[0]["Foto1"]?.ToString() ?? "";
                string foto2Base64 = dataTablePrincipal.Rows[0]["Foto2"]?.ToString() ?? "";
                string foto3Base64 = dataTablePrincipal.Rows[0]["Foto3"]?.ToString() ?? "";

                if (!string.IsNullOrWhiteSpace(foto1Base64))
                {
                    // Base64ToImage returns null for text it cannot decode.
                    picFoto1.Image = Base64ToImage(foto1Base64);
                    picExisteFoto1 = true;
                }
                else
                {
                    picFoto1.Image = Properties.Resources.foto_producto;
                    picExisteFoto1 = false;
                }

                if (!string.IsNullOrWhiteSpace(foto2Base64))
                {
                    picFoto2.Image = Base64ToImage(foto2Base64);
                    picExisteFoto2 = true;
                }
                else
                {
                    picFoto2.Image = Properties.Resources.foto_producto;
                    picExisteFoto2 = false;
                }

                if (!string.IsNullOrWhiteSpace(foto3Base64))
                {
                    picFoto3.Image = Base64ToImage(foto3Base64);
                    picExisteFoto3 = true;
                }
                else
                {
                    picFoto3.Image = Properties.Resources.foto_producto;
                    picExisteFoto3 = false;
                }

                // Colores y talles
                StringBuilder consultaSQLTalles = new StringBuilder();

                // GROUP BY gives one row per talle, although there is a variant row for each
                // color×talle pair. Example: 2 colors × 3 talles means 6 variant rows but 3 talle
                // rows. With the LEFT JOIN, a talle id missing from Talles comes back with an
                // empty name, and AddTalle then adds its table row but no text.
                consultaSQLTalles.AppendLine("SELECT t1.IdTalle, t2.Talle");
                consultaSQLTalles.AppendLine("FROM ProductosVariantes t1");
                consultaSQLTalles.AppendLine("LEFT JOIN Talles t2 ON t1.IdTalle = t2.IdTalle");
                consultaSQLTalles.AppendLine($"WHERE IdProducto = {idProducto}");
                consultaSQLTalles.AppendLine("GROUP BY t1.IdTalle, t2.Talle");

                DataTable dataTableTalles = rdn.GenericQuery(Configuration.strConn, consultaSQLTalles.ToString());

                for (int i = 0; i < dataTableTalles.Rows.Count; i++)
                {
                    string talle = dataTableTalles.Rows[i]["Talle"].ToString();

                    int idTalle = int.Parse(dataTableTalles.Rows[i]["IdTalle"].ToString());

                    AddTalle(txtTalles, talle, idTalle);
                }

                StringBuilder consultaSQLColores = new StringBuilder();

                // Same grouping for colors: one row per distinct color of the product.
                consultaSQLColores.AppendLine("SELECT t1.IdColor, t2.Color");
                consultaSQLColores.AppendLine("FROM ProductosVariantes t1");
                consultaSQLColores.AppendLine("LEFT JOIN Colores t2 ON t1.IdColor = t2.IdColor");
                consultaSQLColores.AppendLine($"WHERE IdProducto = {idProducto}");
                consultaSQLColores.AppendLine("GROUP BY t1.IdColor, t2.Color");

                DataTable dataTableColores = rdn.GenericQuery(Configuration.strConn, consultaSQLColores.ToString());

                for (int i = 0; i < dataTableColores.Rows.Count; i++)
                {
                    string colores = dataTableColores.Rows[i]["Color"].ToString();

                    int idColor = int.Parse(dataTableColores.Rows[i]["IdColor"].ToString());

                    AddColor(txtColores, colores, idColor);
                }
            }
            catch (Exception)
            {
                RadMessageBox.Show("Error al recuperar los datos.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected product once the dependency check passes and the user confirms,
        /// then clears the editor, returns to browse mode and reloads the grid. pk keeps the
        /// deleted id until Nuevo or Editar changes it.
        /// </summary>
        private void mnuEliminar_Click(object sender, EventArgs e)
        {
            pk = VeoPk();
            if (pk == -1) return;

            // A false result blocks deletion. The check runs before the confirmation, so the user
            // is never asked to confirm a deletion that would be refused.
            if (!ABMHandler.ValidarDependenciaProducto(pk))
            {
                RadMessageBox.Show("No se puede borrar el producto porque tiene operaciones registradas.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            if (RadMessageBox.Show(this, "¿Confirma eliminar el producto seleccionado?", "Atención", MessageBoxButtons.OKCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button2, RightToLeft.No) == DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    var parametros = new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@IdProducto", SqlDbType.Int) { Value = pk } };

                    rdn.GenericQuery(Configuration.strConn, "spEliminarProducto", parametros);

                    LimpiarTodo();
                    ActivarPaneles(1);
                    CargarGrid(-1);

                    RadMessageBox.Show("El producto se eliminó exitosamente.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
                catch (Exception)
                {
                    RadMessageBox.Show("Se produjo un error inesperado al eliminar el producto, pongase en contacto con administrador.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Reads the id from the current row without VeoPk, fetches the product's id and name
        /// again, and opens the label form modally with them.
        /// </summary>
        private void mnuImprimir_Click(object sender, EventArgs e)
        {
            if (gridDatos.CurrentRow == null)
            {
                MessageBox.Show("No hay un producto seleccionado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            object idValue = gridDatos.CurrentRow.Cells[0].Value;
            // TryParse on the text form turns a null or non-numeric cell into a warning instead of
            // an exception.
            if (!int.TryParse(idValue?.ToString(), out int idProducto))
            {
                MessageBox.Show("El ID del producto no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataTable datosProducto = rdn.GenericQuery(Configuration.strConn, $"SELECT IdProducto, Producto FROM Productos WHERE IdProducto = {idProducto}");

            frmEtiquetasProductos frm = new frmEtiquetasProductos
            {
                IdProducto = Convert.ToInt32(datosProducto.Rows[0]["IdProducto"].ToString()),
                Producto = datosProducto.Rows[0]["Producto"].ToString()
            };

            frm.ShowDialog();
        }

        /// <summary>
        /// Removes a JPEG or PNG data-URI prefix, compared case-insensitively. Without one, the
        /// whole string is decoded as base64. Any decoding or image failure returns null.
        /// </summary>
        private Image Base64ToImage(string base64String)
        {
            try
            {
                if (base64String.StartsWith("data:image/jpeg;base64,", StringComparison.OrdinalIgnoreCase))
                {
                    base64String = base64String.Substring("data:image/jpeg;base64,".Length);
                }
                else if (base64String.StartsWith("data:image/png;base64,", StringComparison.OrdinalIgnoreCase))
                {
                    base64String = base64String.Substring("data:image/png;base64,".Length);
                }

                byte[] imageBytes = Convert.FromBase64String(base64String);

                using (var stream = new MemoryStream(imageBytes))
                using (var image = Image.FromStream(stream))
                {
                    // new Bitmap copies the pixels, so the returned image does not depend on the
                    // stream and image that the using blocks then dispose.
                    return new Bitmap(image);
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
