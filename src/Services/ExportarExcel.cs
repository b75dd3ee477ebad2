/*
 * Exports a RadGridView to an .xlsx file the user picks, including the grid's visual settings and
 * hierarchy. The static method asks for a path and confirms an overwrite itself. It then shows a
 * wait cursor on the given form, runs the Telerik spread export on the UI thread's scheduler and
 * awaits it, and finally reports success or the exception message in a message box. It has to be
 * called from the UI thread, because TaskScheduler.FromCurrentSynchronizationContext fails when
 * there is no current synchronization context, and that error ends in the catch's message box.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Export;

namespace Zaltelin.Services
{
    public class ExportarExcel
    {
        public static async Task ExportarGridAExcel(RadGridView grid, Form formulario)
        {
            // A null form ends the method silently before any dialog, because the wait cursor and
            // the catch block both use the form.
            if (formulario == null)
            {
                return;
            }

            try
            {
                using (SaveFileDialog saveDialog = new SaveFileDialog())
                {
                    saveDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
                    saveDialog.Title = "Guardar como Excel";
                    saveDialog.FileName = "Exportado.xlsx";
                    // The dialog's own overwrite prompt is turned off because the method asks
                    // about an existing file itself further down.
                    saveDialog.OverwritePrompt = false;

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        string filePath = saveDialog.FileName;

                        if (string.IsNullOrWhiteSpace(filePath))
                        {
                            MessageBox.Show("Debe especificar un nombre de archivo válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Answering anything but Yes returns without touching the file or the
                        // cursor.
                        if (System.IO.File.Exists(filePath))
                        {
                            var resp = MessageBox.Show("El archivo ya existe. ¿Desea sobrescribirlo?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (resp != DialogResult.Yes) return;
                        }

                        formulario.UseWaitCursor = true;
                        // DoEvents lets the pending wait-cursor change be processed before the
                        // export occupies the UI thread.
                        Application.DoEvents();

                        // Runs on the UI thread's scheduler, because the exporter reads the grid and
                        // its visual settings, which belong to that thread.
                        await Task.Factory.StartNew(() =>
                        {
                            GridViewSpreadExport exporter = new GridViewSpreadExport(grid);
                            exporter.ExportVisualSettings = true;
                            exporter.ExportHierarchy = true;
                            SpreadExportRenderer renderer = new SpreadExportRenderer();
                            exporter.RunExport(filePath, renderer);
                        }, System.Threading.CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                        // The cursor is cleared here only on success; the catch clears it on
                        // failure, and the early returns never set it.
                        formulario.UseWaitCursor = false;

                        MessageBox.Show($"Exportación completada correctamente.\n\nArchivo guardado en:\n{filePath}", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                formulario.UseWaitCursor = false;
                MessageBox.Show("Error al exportar: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cursor.Current is reset on every exit path, including the early returns after
                // the dialog.
                Cursor.Current = Cursors.Default;
            }

        }
    }
}
