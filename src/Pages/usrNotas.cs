using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinForms.Documents.FormatProviders.Pdf;
using Telerik.WinForms.Documents.FormatProviders.Rtf;
using Telerik.WinForms.Documents.Model;
using Zaltelin.Models;
using Reglas;
using System.ComponentModel;
using System.Security.Policy;

namespace Zaltelin.Pages
{
    public partial class usrNotas : UserControl, IPreparable
    {
        /// <summary>
        /// Static, so every usrNotas instance shares one SQL helper.
        /// </summary>
        private static SQL rdn = new SQL();

        /// <summary>
        /// Decides what saving does: null means the next save INSERTs a new row, and a value means
        /// it UPDATEs that IdNota.
        /// </summary>
        private int? notaSeleccionadaId = null;

        // The bold font of the date headers, made once and reused on every formatting pass.
        private static readonly Font fuenteGrupo = new Font("Segoe UI", 10.5F, FontStyle.Bold);

        // Inicializa el control de usuario para la gestión de notas.
        public usrNotas()
        {
            InitializeComponent();
        }
        private void usrNotas_VisibleChanged(object sender, EventArgs e)
        {
            
        }

        // Prepara el control configurando localización, propiedades de la caja
        // y cargando las notas del usuario.
        public void PrepararControl()
        {
            // CurrentProvider is static, so the Spanish strings apply to every RadRichTextEditor
            // in the process, not only this one. It is set before any editor dialog can be opened
            // from here.
            Telerik.WinForms.RichTextEditor.RichTextBoxLocalizationProvider.CurrentProvider =
                new Zaltelin.Providers.SpanishRichTextBoxLocalizationProvider();

            this.radRichTextEditor1.RichTextBoxElement.Padding = new Padding(10);
            // Removes the editor's built-in right-click menu, so formatting is done only through
            // the command bar.
            this.radRichTextEditor1.RichTextBoxElement.ContextMenu = null;

            CargarNotasUsuario();
            // Starts in list mode: the grid is enabled and the editor panel stays disabled until a
            // menu item switches it.
            ShowPanel(1);
        }

        // Limpia los controles del formulario y restablece el ID de nota seleccionada.
        private void LimpiarFormulario()
        {
            notaSeleccionadaId = null;
            this.txtTitulo.Text = string.Empty;

            this.radRichTextEditor1.Document = new RadDocument();
            notaSeleccionadaId = null;
        }

        // Muestra un panel específico dentro del SplitContainer según el valor recibido.
        private void ShowPanel(int idPanel)
        {
            // Only 1 selects the list panel. Any other value enables the editor panel, and the two
            // panels are never enabled together.
            if (idPanel == 1)
            {
                splitContainer1.Panel1.Enabled = true;
                splitContainer1.Panel2.Enabled = false;
            }
            else
            {
                splitContainer1.Panel1.Enabled = false;
                splitContainer1.Panel2.Enabled = true;
            }
        }

        // Ejecuta el comando para insertar una imagen en el editor enriquecido.
        private void buttonInsertImage_Click(object sender, EventArgs e)
        {
            // Commands target ActiveEditor, so they act on the current caret position or selection
            // in the loaded document.
            new Telerik.WinForms.Documents.RichTextBoxCommands.InsertPictureCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();
        }

        // Ejecuta el comando para insertar un hipervínculo en el editor enriquecido.
        private void buttonInsertHyperlink_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ShowInsertHyperlinkDialogCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();
        }

        // Aplica u quita el formato negrita al texto seleccionado del editor enriquecido.
        private void toggleButtonBold_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ToggleBoldCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();

            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                // Posted with BeginInvoke so the reset runs after the current click has finished.
                // The button then always ends Off and works as a one-shot command rather than a
                // state indicator.
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Aplica u quita el formato cursiva al texto seleccionado del editor enriquecido.
        private void toggleButtonItalic_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ToggleItalicCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();


            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Aplica u quita el subrayado al texto seleccionado del editor enriquecido.
        private void toggleButtonUnderline_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ToggleUnderlineCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();

            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Aplica u quita el formato tachado al texto seleccionado del editor enriquecido.
        private void toggleButtonStrikethrough_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ToggleStrikethroughCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();

            // toggleButtonStrikethrough is declared as a CommandBarButton, so this pattern does
            // not match and no reset is queued for it.
            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Establece la alineación del texto seleccionado del editor enriquecido en izquierda.
        private void toggleButtonAlignLeft_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ChangeTextAlignmentCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute(
                Telerik.WinForms.Documents.Layout.RadTextAlignment.Left);

            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Establece la alineación del texto seleccionado del editor enriquecido en centro.
        private void toggleButtonAlignCenter_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ChangeTextAlignmentCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute(
                Telerik.WinForms.Documents.Layout.RadTextAlignment.Center);

            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Establece la alineación del texto seleccionado del editor enriquecido en derecha.
        private void toggleButtonAlignRight_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ChangeTextAlignmentCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute(
                Telerik.WinForms.Documents.Layout.RadTextAlignment.Right);


            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Establece la justificación del texto seleccionado del editor enriquecido.
        private void toggleButtonJustify_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ChangeTextAlignmentCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute(
                Telerik.WinForms.Documents.Layout.RadTextAlignment.Justified);


            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Aplica u quita una lista con viñetas al párrafo actual del editor enriquecido.
        private void toggleButtonBulletList_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ToggleBulletsCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();


            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Aplica u quita una lista numerada al párrafo actual del editor enriquecido.
        private void toggleButtonNumberedList_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ToggleNumberedCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();

            if (sender is Telerik.WinControls.UI.CommandBarToggleButton btn)
            {
                this.BeginInvoke(new Action(() =>
                {
                    btn.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }));
            }
        }

        // Abre el selector de color y aplica el color de fuente al texto seleccionado.
        private void buttonForeColor_Click(object sender, EventArgs e)
        {
            Telerik.WinControls.RadColorDialog dialog = new Telerik.WinControls.RadColorDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The explicit cast converts the dialog's System.Drawing color into the editor's
                // own Color type.
                new Telerik.WinForms.Documents.RichTextBoxCommands.ChangeFontForeColorCommand(
                    this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute(
                    (Telerik.WinControls.RichTextEditor.UI.Color)dialog.SelectedColor);
            }
        }

        // Disminuye la indentación izquierda del párrafo actual en el editor enriquecido.
        private void buttonOutdent_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.DecrementParagraphLeftIndentCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();
        }

        // Incrementa la indentación izquierda del párrafo actual en el editor enriquecido.
        private void buttonIndent_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.IncrementParagraphLeftIndentCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();
        }

        // Abre el selector de color y aplica el color de resaltado al texto seleccionado.
        private void buttonBackColor_Click(object sender, EventArgs e)
        {
            Telerik.WinControls.RadColorDialog dialog = new Telerik.WinControls.RadColorDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                new Telerik.WinForms.Documents.RichTextBoxCommands.ChangeFontHighlightColorCommand(
                    this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute(
                    (Telerik.WinControls.RichTextEditor.UI.Color)dialog.SelectedColor);
            }
        }

        // Limpia el formato del texto seleccionado aplicando el comando de limpieza del editor.
        private void buttonClearFormatting_Click(object sender, EventArgs e)
        {
            new Telerik.WinForms.Documents.RichTextBoxCommands.ClearFormattingCommand(
                this.radRichTextEditor1.RichTextBoxElement.ActiveEditor).Execute();
        }

        // Guarda o actualiza una nota y vuelve a mostrar panel inicial y cargar notas.
        private void bntAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Trimmed first, so a title made only of spaces is rejected below as empty.
                string titulo = this.txtTitulo.Text.Trim();
                // Notes are stored as RTF text, and CargarNotasUsuario and
                // RadGridView1_SelectionChanged import them back with the same provider.
                string contenido = new RtfFormatProvider().Export(this.radRichTextEditor1.Document);

                // Used only by the INSERT. An UPDATE is keyed by IdNota alone.
                int idUsuario = Configuration.IdUsuario;

                if (titulo == string.Empty)
                {
                    RadMessageBox.Show("El título no puede estar vacío.", "Atención", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                if (this.radRichTextEditor1.Document.IsEmpty)
                {
                    RadMessageBox.Show("La nota no puede estar vacía.", "Atención", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }

                string strSQL;

                if (notaSeleccionadaId.HasValue)
                {
                    strSQL = $@"
                    UPDATE NotasUsuario
                    SET Titulo = '{titulo.Replace("'", "''")}',
                        Contenido = '{contenido.Replace("'", "''")}',
                        FechaEdicion = GETDATE()
                    WHERE IdNota = {notaSeleccionadaId.Value};
                ";
                }
                else
                {
                    strSQL = $@"
                    INSERT INTO NotasUsuario (IdUsuario, Titulo, Contenido, FechaCreacion)
                    VALUES ({idUsuario}, '{titulo.Replace("'", "''")}', '{contenido.Replace("'", "''")}', GETDATE());
                ";
                }

                rdn.GenericCommand(Configuration.strConn, strSQL);

                // The form is cleared only after GenericCommand returns. If the save throws, the
                // catch leaves the title and content in place so the user can retry.
                this.txtTitulo.Text = string.Empty;
                this.radRichTextEditor1.Document = new RadDocument();
                notaSeleccionadaId = null;

                CargarNotasUsuario();
                ShowPanel(1);
            }
            catch (Exception)
            {
                RadMessageBox.Show("Error al salvar la nota.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // Runs on the validation returns too, so the wait cursor never sticks.
                Cursor.Current = Cursors.Default;
            }

        }

        // Cancela la edición actual, restablece el formulario y vuelve al panel inicial y a la lista .
        private void bntCancelar_Click(object sender, EventArgs e)
        {
            // Unsaved edits are discarded. The reload then re-reads the current row's stored
            // content into the editor.
            LimpiarFormulario();
            ShowPanel(1);
            CargarNotasUsuario();
        }

        // Carga las notas del usuario actual y vuelve a mostrar la nota seleccionada si existe.
        private void CargarNotasUsuario()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int idUsuario = Configuration.IdUsuario;

                // Remembers the grid's current row across the rebind so the same note can be
                // reselected. notaSeleccionadaId is left as it is.
                int? idNotaActual = null;
                if (RadGridView1.CurrentRow is GridViewDataRowInfo rowActual &&
                    rowActual.Cells["IdNota"].Value != null)
                {
                    idNotaActual = Convert.ToInt32(rowActual.Cells["IdNota"].Value);
                }

                string strSQL = $@"
                    SELECT 
                        IdNota,
                        Titulo,
                        CAST(FechaCreacion AS DATE) AS FechaCreacion,
                        Contenido
                    FROM NotasUsuario
                    WHERE IdUsuario = {idUsuario}
                    ORDER BY FechaCreacion DESC
                ";

                DataTable dtDatos = rdn.GenericQuery(Configuration.strConn, strSQL);

                // Columns are generated from the DataTable, so the names used below must match the
                // SELECT aliases exactly.
                RadGridView1.DataSource = dtDatos;
                // IdNota and Contenido stay hidden in each row so that selection can fill the
                // editor without another query.
                RadGridView1.Columns["IdNota"].IsVisible = false;
                RadGridView1.Columns["Contenido"].IsVisible = false;
                RadGridView1.Columns["Titulo"].HeaderText = "Título";
                RadGridView1.Columns["FechaCreacion"].HeaderText = "Fecha";
                RadGridView1.Columns["FechaCreacion"].FormatString = "{0:dd/MM/yyyy}";

                AplicarAgrupacionNotas();

                // Restores the row that was current before the rebind. If that note no longer
                // exists, nothing matches and the editor is left unchanged.
                if (idNotaActual.HasValue)
                {
                    foreach (var row in RadGridView1.Rows)
                    {
                        if (row.Cells["IdNota"].Value != null &&
                            Convert.ToInt32(row.Cells["IdNota"].Value) == idNotaActual.Value)
                        {
                            row.IsSelected = true;
                            RadGridView1.CurrentRow = row;

                            string titulo = row.Cells["Titulo"].Value?.ToString();
                            string rtfContenido = row.Cells["Contenido"].Value?.ToString();
                            // Null content imports as an empty string, giving an empty document.
                            var doc = new RtfFormatProvider().Import(rtfContenido ?? "");

                            this.txtTitulo.Text = titulo;
                            this.radRichTextEditor1.Document = doc;

                            break; 
                        }
                    }
                }


            }
            catch (Exception)
            {
                RadMessageBox.Show("Error al cargar la nota.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        // Configura la agrupación de notas por fecha y aplica el estilo de cabeceras de grupo.
        private void AplicarAgrupacionNotas()
        {
            // Cleared on every load so that repeated calls don't stack extra group levels.
            this.RadGridView1.MasterTemplate.GroupDescriptors.Clear();
            this.RadGridView1.MasterTemplate.EnableGrouping = true;
            this.RadGridView1.MasterTemplate.AutoExpandGroups = true;
            // Unsubscribing first keeps exactly one handler attached, even though this method runs
            // on every load.
            this.RadGridView1.ViewCellFormatting -= this.RadGridView1_ViewCellFormatting;
            this.RadGridView1.ViewCellFormatting += this.RadGridView1_ViewCellFormatting;

            GroupDescriptor descriptor = new GroupDescriptor();
            // Groups on the creation day produced by the query, newest first, shown as dd/mm/yyyy.
            descriptor.GroupNames.Add("FechaCreacion", System.ComponentModel.ListSortDirection.Descending);
            this.RadGridView1.MasterTemplate.GroupDescriptors.Add(descriptor);
            this.RadGridView1.MasterTemplate.ExpandAllGroups();
            RadGridView1.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        }

        // Formatea las celdas de contenido de grupo para aplicar una fuente en negrita.
        private void RadGridView1_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Only group header cells get the bold font. Data cells keep the grid's font.
            if (e.CellElement is Telerik.WinControls.UI.GridGroupContentCellElement cell)
            {
                cell.Font = fuenteGrupo;
            }
        }

        // Carga en los campos la nota seleccionada desde el RadGridView cuando cambia la selección.
        private void RadGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Group header rows are not GridViewDataRowInfo, so clicking a date header changes
            // neither the field nor the editor.
            if (RadGridView1.CurrentRow is GridViewDataRowInfo row && row.IsSelected)
            {
                if (row.Cells["IdNota"].Value != null)
                {
                    // This sets the target of the next save, so picking a row and then choosing
                    // Editar Nota updates this note.
                    notaSeleccionadaId = Convert.ToInt32(row.Cells["IdNota"].Value);

                    string titulo = row.Cells["Titulo"].Value?.ToString();
                    string rtfContenido = row.Cells["Contenido"].Value?.ToString();

                    RadDocument doc = new RtfFormatProvider().Import(rtfContenido ?? "");

                    this.txtTitulo.Text = titulo;
                    this.radRichTextEditor1.Document = doc;
                    
                }
            }
        }

        // Mueve al panel de edición y prepara el formulario para crear una nueva nota.
        private void mnuNuevaNota_Click(object sender, EventArgs e)
        {
            LimpiarFormulario();
            ShowPanel(2);
        }

        // Mueve al panel de edición para modificar la nota seleccionada.
        private void mnuEditarNota_Click(object sender, EventArgs e)
        {
            // Does not read the grid itself. It relies on notaSeleccionadaId set by the last
            // selection, and if that is null, saving inserts a new note.
            ShowPanel(2);
        }

        // Elimina la nota seleccionada y actualiza el grid y el editor con los datos actuales.
        private void mnuEliminarNota_Click(object sender, EventArgs e)
        {
            // Group headers are rejected with their own message before the data-row check below.
            if (this.RadGridView1.CurrentRow is GridViewGroupRowInfo)
            {
                RadMessageBox.Show("Por favor, seleccioná una nota válida para eliminar.", "Eliminar nota", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            if (this.RadGridView1.CurrentRow is GridViewDataRowInfo row && row.Cells["IdNota"].Value != null)
            {
                // Re-read from the current row so the delete targets what is highlighted, not an
                // earlier selection.
                this.notaSeleccionadaId = Convert.ToInt32(row.Cells["IdNota"].Value);
            }
            else
            {
                RadMessageBox.Show("La nota seleccionada no es válida.", "Eliminar nota", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            var confirm = RadMessageBox.Show("¿Estás seguro de que querés eliminar esta nota?",
                                 "Confirmar eliminación", MessageBoxButtons.YesNo, RadMessageIcon.Question);

            // Any answer other than Yes leaves the note and the form untouched.
            if (confirm != DialogResult.Yes)
                return;



            // Deletes by IdNota only, with no IdUsuario condition.
            string strSQL = $"DELETE FROM NotasUsuario WHERE IdNota = {notaSeleccionadaId.Value}";
            rdn.GenericCommand(Configuration.strConn, strSQL);

            // Cleared before the reload so that a later save inserts instead of updating the
            // deleted id.
            this.notaSeleccionadaId = null;
            this.txtTitulo.Text = string.Empty;
            this.radRichTextEditor1.Document = new RadDocument();
            CargarNotasUsuario();
        }
    }
}
