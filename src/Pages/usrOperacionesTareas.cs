/*
 * Loads a task report for the chosen status into a grouped grid and exports it to Excel on
 * request. A load maps the checked radio option to a status number, runs the stored procedure
 * through the shared SQL instance, binds the result, and then adjusts columns and rebuilds the two
 * grouping levels. Column adjustment runs at once if columns already exist, or waits for the
 * grid's column collection to fill.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Reglas;
using Zaltelin.Models;
using Zaltelin.Services;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace Zaltelin.Pages
{
    public partial class usrOperacionesTareas : UserControl, IPreparable
    {
        /// <summary>
        /// Static, so one SQL instance is shared by every instance of this control.
        /// </summary>
        private static SQL rdn = new SQL();
        public usrOperacionesTareas()
        {
            InitializeComponent();
        }

        #region Metodos
        /// <summary>
        /// Resets the filter to Completada and clears the old binding before reloading, so the
        /// report always opens on completed tasks.
        /// </summary>
        public void PrepararControl()
        {
            optCompletada.CheckState = CheckState.Checked;
            radGridView1.DataSource = null;
            CargarGrilla();
        }
        #endregion

        #region Eventos

        #region UrsOperacionesTareas

        private void usrOperacionesTareas_VisibleChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region btnProcesar_Click

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            CargarGrilla();
        }

        #endregion

        #region CargarGrilla

        private void CargarGrilla()
        {
            try
            {
                // The default of 1 covers En proceso, which is reached only when neither other
                // option is checked; for example, Cancelada checked gives 3 and runs "EXEC
                // spReporteTareas 3".
                int idStatusTarea = 1;
                if (optCompletada.CheckState == CheckState.Checked) idStatusTarea = 2;
                else if (optCancelada.CheckState == CheckState.Checked) idStatusTarea = 3;
                var dt = rdn.GenericQuery(Configuration.strConn, "EXEC spReporteTareas " + idStatusTarea.ToString());

                radGridView1.DataSource = dt;

                // Right after binding, the grid may not have generated columns yet; in that case
                // the adjustment is deferred to the collection-changed handler.
                if (radGridView1.Columns.Count > 0)
                {
                    AjustarColumnas();
                }
                else
                {
                    radGridView1.Columns.CollectionChanged += Columns_CollectionChanged;
                }

                // Clearing first keeps groups from piling up when the grid is reloaded.
                radGridView1.MasterTemplate.GroupDescriptors.Clear();
                radGridView1.MasterTemplate.EnableGrouping = true;
                radGridView1.MasterTemplate.AutoExpandGroups = true;

                // Evento para formatear grupos (unsubscribed first, so each load keeps one handler)
                radGridView1.ViewCellFormatting -= RadGridView1_ViewCellFormatting;
                radGridView1.ViewCellFormatting += RadGridView1_ViewCellFormatting;

                // Descriptor 1: Pedido mayorista
                GroupDescriptor descriptor1 = new GroupDescriptor();
                // The first level groups by wholesale order, and the second groups by product
                // within each order, both ascending.
                descriptor1.GroupNames.Add("IdPedidoMayorista", ListSortDirection.Ascending);
                radGridView1.MasterTemplate.GroupDescriptors.Add(descriptor1);

                // Descriptor 2: Producto
                GroupDescriptor descriptor2 = new GroupDescriptor();
                descriptor2.GroupNames.Add("Producto", ListSortDirection.Ascending);
                radGridView1.MasterTemplate.GroupDescriptors.Add(descriptor2);

                // Expandir todo
                radGridView1.MasterTemplate.ExpandAllGroups();


            }
            catch (Exception ex)
            {
                // Any failure, whether in the query, the binding or a column lookup, is shown to
                // the user and leaves the grid as it was last set.
                MessageBox.Show(ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Solo la primera vez que las columnas se generan
            if (radGridView1.Columns.Count > 0)
            {
                // Unsubscribing on the first non-empty count makes the adjustment run only once
                // per subscription.
                radGridView1.Columns.CollectionChanged -= Columns_CollectionChanged; // desconectar
                AjustarColumnas();
            }
        }

        private void AjustarColumnas()
        {
            // Expects the result set to contain every column named here; the id columns are only
            // hidden, so they stay in the data for grouping and export.
            radGridView1.Columns["IdCliente"].IsVisible = false;
            radGridView1.Columns["IdProducto"].IsVisible = false;
            radGridView1.Columns["IdProductoVariante"].IsVisible = false;
            radGridView1.Columns["IdStatusTarea"].IsVisible = false;
            radGridView1.Columns["IdPedidoMayoristaDetalle"].IsVisible = false;

            radGridView1.Columns["IdPedidoMayorista"].HeaderText = "Id Pedido Mayorista";
            radGridView1.Columns["CantidadTareas"].HeaderText = "Cant. tareas";
            radGridView1.Columns["ParesRequeridos"].HeaderText = "Pares requeridos";
            radGridView1.Columns["ParesEntregados"].HeaderText = "Pares entregados";
            radGridView1.Columns["CodigoVariante"].HeaderText = "Barcode";
            radGridView1.Columns["Estado"].HeaderText = "Estado Operación";
            // Runs after the header texts change, so widths fit the new headers.
            radGridView1.BestFitColumns();
        }

        private void RadGridView1_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Only group header cells get the bold font; data cells keep the grid's default.
            if (e.CellElement is GridGroupContentCellElement groupCell)
            {
                groupCell.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            }
        }

        #region mnuExportarExcel_Click

        private async void mnuExportarExcel_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to write, so the export is skipped.
            if (radGridView1.RowCount == 0)
            {
                MessageBox.Show("No hay datos para exportar.",
                    "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The parent form is passed to the exporter along with the grid.
            Form formPadre = radGridView1.FindForm();

            await ExportarExcel.ExportarGridAExcel(radGridView1, formPadre);

        }
        #endregion

        #endregion
    }
}
