/*
 * Lists the pending tasks of wholesale orders in an upper grid and, for the selected order, its
 * task lines in a lower grid, all read through one shared static rdn helper using stored
 * procedures and SQL strings built from row values. PrepararControl calls Recargar to fill the
 * upper grid, and each selection change there calls CargarDetalle to fill the lower grid from
 * spTareaDetalle. The lower grid's context menu shows stock, cancels a line (status 3) or confirms
 * it through a dialog and spConfirmarEntregaMayorista. After a cancel or a successful confirm, an
 * order left with no status-1 lines gets Completa = 1. After a confirm that completes the order,
 * the user may email the client an HTML template filled by ObtenerFilasHTMLMayorista.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Zaltelin.Models;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace Zaltelin.Pages
{
	public partial class usrReservasTarea : UserControl, IPreparable
    {
        /// <summary>
        /// A single static instance is shared by every instance of this control, and each query and
        /// command below passes Configuration.strConn to it.
        /// </summary>
        private static Reglas.SQL rdn = new Reglas.SQL();

        // CONSTRUCTORES
        public usrReservasTarea()
        {
            // Builds both grids and menus and wires SelectionChanged, the three detail menu items,
            // Recargar Grilla and VisibleChanged to the handlers in this class.
            InitializeComponent();
        }

        private void usrReservasTarea_VisibleChanged(object sender, EventArgs e)
        {				
		}

        // PREPARAR CONTROL
        public void PrepararControl()
        {
            // Only the upper grid is loaded here; the lower grid is filled later, when a selection
            // change in the upper grid runs CargarDetalle.
            Recargar();
        }

        #region REFRESCAR GRILLA

        /// <summary>
        /// Has no try/catch, so a failing query or a missing column name propagates to the caller:
        /// PrepararControl, the menu click, or the cancel and confirm handlers, whose own catch
        /// blocks then report it.
        /// </summary>
        void Recargar()
        {
            // The wait cursor covers the blocking query and is set back to Default at the end of
            // the method.
            Cursor.Current = Cursors.WaitCursor;

            string strSQL = "EXEC spTareaPendiente";

            DataTable dta = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, strSQL);
            radGridView1.DataSource = dta;
            // BestFitColumns runs after binding so widths are measured on the new rows; the header
            // and visibility changes below rely on spTareaPendiente returning columns with exactly
            // these names.
            radGridView1.BestFitColumns();

            radGridView1.Columns["IdPedidoMayorista"].HeaderText = "Nro. Pedido";
            // IdCliente stays in the bound table and in each row's cells; it is only hidden from
            // view.
            radGridView1.Columns["IdCliente"].IsVisible = false;

            // With no pending orders there is no row to select, so CargarDetalle would not run;
            // clearing here keeps the lower grid from showing the previous order's lines.
            if (radGridView1.RowCount == 0)
            {
                radGridView2.DataSource = null;
            }

            Cursor.Current = Cursors.Default;
        }
     
        #endregion

        #region GRID PEDIDOS

        private void radGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change in the upper grid reloads the lower grid, including changes
            // made in code such as the reselection in mnuConfirmarTarea_Click.
            CargarDetalle();
        }

        /// <summary>
        /// Reads the order id from CurrentRow rather than from SelectedRows, so it relies on the
        /// single selected row being the current one; errors are shown in a message box and never
        /// thrown.
        /// </summary>
        void CargarDetalle()
        {
            try
            {
                if (radGridView1.SelectedRows.Count == 1)
                {
                    // ToString on a null cell value throws NullReferenceException and non-numeric
                    // text makes int.Parse throw FormatException; both land in the catch below.
                    int idPedidoMayorista = int.Parse(radGridView1.CurrentRow.Cells["IdPedidoMayorista"].Value.ToString());

                    DataTable dta = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, $"EXEC spTareaDetalle {idPedidoMayorista}");

                    radGridView2.DataSource = dta;
                    radGridView2.BestFitColumns();

                    // The hidden id and status columns stay in each row's cells, and the menu
                    // handlers read them from CurrentRow, so spTareaDetalle must keep returning
                    // them even though they are not shown.
                    radGridView2.Columns["IdPedidoMayoristaDetalle"].IsVisible = false;
                    radGridView2.Columns["IdPedidoMayorista"].IsVisible = false;
                    radGridView2.Columns["IdProducto"].IsVisible = false;
                    radGridView2.Columns["IdColor"].IsVisible = false;
                    radGridView2.Columns["IdStatusTarea"].IsVisible = false;
                    radGridView2.Columns["StatusTarea"].HeaderText = "Status";
                }
                else
                {
                    // Zero or several selected rows clear the lower grid, so the menu handlers
                    // never act on lines from an order that is no longer selected.
                    radGridView2.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        #endregion

        #region MENU GRID PEDIDOS

        private void mnuRecargar_Click(object sender, EventArgs e)
        {
            // Reloads only the upper grid; the lower grid changes only if this reload changes the
            // selection or leaves no rows.
            Recargar();
        }
        #endregion

        /// <summary>
        /// Does nothing when the lower grid does not have exactly one selected row, and has no
        /// try/catch, so a parse or query failure escapes the click handler.
        /// </summary>
        private void mnuStockDisponible_Click(object sender, EventArgs e)
        {
            if (radGridView2.SelectedRows.Count == 1)
            {
                GridViewRowInfo rowInfo = radGridView2.CurrentRow;

                int idPedidoMayorista = int.Parse(rowInfo.Cells["IdPedidoMayorista"].Value.ToString());
                int IdPedidoMayoristaDetalle = int.Parse(rowInfo.Cells["IdPedidoMayoristaDetalle"].Value.ToString());
                int idProducto = int.Parse(rowInfo.Cells["IdProducto"].Value.ToString());
                int idColor = int.Parse(rowInfo.Cells["IdColor"].Value.ToString());
                int tarea = int.Parse(rowInfo.Cells["Tarea"].Value.ToString());
                int cantidad = int.Parse(rowInfo.Cells["Cantidad"].Value.ToString());
                string color = rowInfo.Cells["Color"].Value.ToString();
                string productoNombre = rowInfo.Cells["Producto"].Value.ToString();

                // The stock lookup is done before the dialog opens; the dialog only displays the
                // table it is given in dtTareaTalles.
                DataTable dtStock = rdn.ObtenerStockProducto(Zaltelin.Models.Configuration.strConn, IdPedidoMayoristaDetalle, idProducto, idColor, tarea, cantidad);
                // The using block disposes the dialog once ShowDialog returns, and its result is
                // not read.
                using (Zaltelin.Formularios.frmStockDisponble frm = new Zaltelin.Formularios.frmStockDisponble())
                {
                    frm.Producto = productoNombre; 
                    frm.Color = color;
                    frm.Tarea = tarea;
                    frm.Cantidad = cantidad;
                    frm.dtTareaTalles = dtStock;
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs, in order: a single-selection check, a status check, a Yes/No prompt, the status-3
        /// update, the pending count and, when none remain, marking the order complete.
        /// </summary>
        private void mnuCancelarTarea_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView2.SelectedRows.Count == 1)
                {
                    GridViewRowInfo rowInfo = radGridView2.CurrentRow;

                    // Verifico si la tarea ya está confirmada o cancelada
                    int idStatusTarea = int.Parse(rowInfo.Cells["IdStatusTarea"].Value.ToString());
                    // Status 2 means confirmed and 3 cancelled, as the confirm handler notes;
                    // lines in any other status may be cancelled.
                    if (idStatusTarea == 2 || idStatusTarea == 3)
                    {
                        RadMessageBox.Show("La tarea ya está confirmada o cancelada.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }

                    int idPedidoMayorista = int.Parse(rowInfo.Cells["IdPedidoMayorista"].Value.ToString());
                    int IdPedidoMayoristaDetalle = int.Parse(rowInfo.Cells["IdPedidoMayoristaDetalle"].Value.ToString());

                    // Confirmo acción
                    if (RadMessageBox.Show("¿Está seguro que desea cancelar esta tarea?", "Cancelar tarea", MessageBoxButtons.YesNo, RadMessageIcon.Question) != DialogResult.Yes)
                        return;

                    // Cancelo la tarea
                    string sqlUpdateDetalle = $"UPDATE PedidosMayoristasDetalle SET IdStatusTarea = 3 WHERE IdPedidoMayoristaDetalle = {IdPedidoMayoristaDetalle}";
                    // Only -1 counts as failure here, so a result of 0 rows affected still
                    // continues to the pending check.
                    if (rdn.GenericCommand(Zaltelin.Models.Configuration.strConn, sqlUpdateDetalle) == -1)
                    {
                        RadMessageBox.Show("Ocurrió un error al cancelar la tarea.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }

                    // Verifico si el pedido está completo
                    string sqlCheck = $@"SELECT COUNT(*) AS Pendientes FROM PedidosMayoristasDetalle WHERE IdPedidoMayorista = {idPedidoMayorista} AND IdStatusTarea = 1";
                    // Counts the lines of the same order still in status 1, which the query treats
                    // as pending, after this line has moved to status 3.
                    DataTable dt = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, sqlCheck);

                    // Example: an order with three lines, two confirmed and this one just
                    // cancelled, gives Pendientes = 0, so Completa is set to 1 and the upper grid
                    // is reloaded; the result of that UPDATE is not checked.
                    if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0]["Pendientes"]) == 0)
                    {
                        // Actualizo Pedido como completo
                        string sqlUpdate = $"UPDATE PedidosMayoristas SET Completa = 1 WHERE IdPedidoMayorista = {idPedidoMayorista}";
                        rdn.GenericCommand(Zaltelin.Models.Configuration.strConn, sqlUpdate);
                        Recargar();
                    }
                    

                    // Recargao grillas
                    CargarDetalle();
                }
                else
                {
                    RadMessageBox.Show("Debe seleccionar una tarea para cancelar.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }


        /// <summary>
        /// Only an OK result from frmConfirmarTarea runs spConfirmarEntregaMayorista, and only a
        /// command result of exactly 1 counts as success and leads to the pending check, the
        /// possible email and the grid refresh.
        /// </summary>
        private void mnuConfirmarTarea_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView2.SelectedRows.Count != 1)
                {
                    RadMessageBox.Show("Debe seleccionar una tarea", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                GridViewRowInfo rowInfo = radGridView2.CurrentRow;

                // Verifico si la tarea está cancelada o confirmada
                int idStatusTarea = int.Parse(rowInfo.Cells["IdStatusTarea"].Value.ToString());
                if (idStatusTarea == 2 || idStatusTarea == 3) // 2 = Confirmada, 3 = Cancelada
                {
                    RadMessageBox.Show("La tarea ya no puede modificarse, está confirmada o cancelada.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                // Set after both early returns; the finally block sets the cursor back on every
                // exit path, including exceptions and a cancelled dialog.
                Cursor.Current = Cursors.WaitCursor;

                int idPedidoMayorista = int.Parse(rowInfo.Cells["IdPedidoMayorista"].Value.ToString());
                int idPedidoDetalle = int.Parse(rowInfo.Cells["IdPedidoMayoristaDetalle"].Value.ToString());
                int idProducto = int.Parse(rowInfo.Cells["IdProducto"].Value.ToString());
                int idColor = int.Parse(rowInfo.Cells["IdColor"].Value.ToString());
                int tarea = int.Parse(rowInfo.Cells["Tarea"].Value.ToString());
                int cantidad = int.Parse(rowInfo.Cells["Cantidad"].Value.ToString());
                string color = rowInfo.Cells["Color"].Value.ToString();
                string productoNombre = rowInfo.Cells["Producto"].Value.ToString();

                using (Zaltelin.Formularios.frmConfirmarTarea frm = new Zaltelin.Formularios.frmConfirmarTarea())
                {
                    frm.IdPedidoMayoristaDetalle = idPedidoDetalle;
                    frm.IdProducto = idProducto;
                    frm.Producto = productoNombre;
                    frm.IdColor = idColor;
                    frm.Color = color;
                    frm.Tarea = tarea;
                    frm.Cantidad = cantidad;

                    // Cancelling or closing the dialog changes nothing in the database or the
                    // grids.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Se confirmaron todos los talles
                        string sqlConfirmar = $"EXEC spConfirmarEntregaMayorista {idPedidoDetalle}";
                        int result = rdn.GenericCommand(Zaltelin.Models.Configuration.strConn, sqlConfirmar);

                        // Any other result, for example 0 or -1, shows the error message and
                        // leaves both grids unchanged.
                        if (result == 1)
                        {
                            // Verifico si todas las tareas del pedido ya están confirmadas
                            string sqlCheck = $@"SELECT COUNT(*) AS Pendientes FROM PedidosMayoristasDetalle WHERE IdPedidoMayorista = {idPedidoMayorista} AND IdStatusTarea = 1";
                            DataTable dt = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, sqlCheck);

                            // COUNT(*) always yields one row, and the Rows.Count guard only keeps
                            // the index access safe; Pendientes = 0 means no line of the order is
                            // left in status 1.
                            bool pedidoCompleto = dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0]["Pendientes"]) == 0;

                            if (pedidoCompleto)
                            {
                                string sqlUpdate = $"UPDATE PedidosMayoristas SET Completa = 1 WHERE IdPedidoMayorista = {idPedidoMayorista}";
                                rdn.GenericCommand(Zaltelin.Models.Configuration.strConn, sqlUpdate);

                                // Completa is already set before this prompt, so answering No
                                // leaves the order complete with no email sent.
                                if (RadMessageBox.Show("Todas las tareas fueron confirmadas.\n¿Desea enviar el email de confirmación al cliente?", "Pedido completo", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
                                {
                                    EnviarEmailConfirmacionMayorista(idPedidoMayorista);
                                }
                            }
                            else
                            {
                                RadMessageBox.Show("Tarea confirmada correctamente.", "Confirmación", MessageBoxButtons.OK, RadMessageIcon.Info);
                            }

                            // The lower grid is refreshed from the current upper selection first,
                            // then the upper grid is rebound from spTareaPendiente.
                            CargarDetalle();
                            Recargar();

                            // When the order is complete no reselection is attempted; otherwise
                            // the order row is selected again in the upper grid, then the
                            // confirmed line in the lower grid.
                            if (!pedidoCompleto)
                            {
                                // Reseleccionar la fila del pedido en radGridView1; its selection
                                // change loads the order's tasks into radGridView2.
                                foreach (GridViewRowInfo row in radGridView1.Rows)
                                {
                                    // The (int) cast unboxes the cell value, so it only works when
                                    // the column holds an Int32; any other type throws
                                    // InvalidCastException, which the outer catch reports.
                                    if ((int)row.Cells["IdPedidoMayorista"].Value == idPedidoMayorista)
                                    {
                                        // Changing the current row fires SelectionChanged, so
                                        // CargarDetalle reloads the lower grid before the second
                                        // loop searches it.
                                        radGridView1.CurrentRow = row;
                                        row.IsSelected = true;
                                        break;
                                    }
                                }
                                // Reseleccionar la fila confirmada en radGridView2
                                foreach (GridViewRowInfo row in radGridView2.Rows)
                                {
                                    // Searches the freshly reloaded lower grid by line id, so the
                                    // user stays on the line that was just confirmed.
                                    if ((int)row.Cells["IdPedidoMayoristaDetalle"].Value == idPedidoDetalle)
                                    {
                                        radGridView2.CurrentRow = row;
                                        row.IsSelected = true;
                                        break;
                                    }
                                }
                            }

                        }
                        else
                        {
                            RadMessageBox.Show("No se pudo confirmar la tarea. Verifique los datos.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Se produjo un error al confirmar la tarea: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Looks up the client email, client name and order date, fills the HTML template found
        /// under the html folder beside the executable, adds the remito PDF when it exists and
        /// sends the message over SMTP; every failure is shown in a message box and none is
        /// rethrown.
        /// </summary>
        private void EnviarEmailConfirmacionMayorista(int idPedidoMayorista)
        {
            try
            {
                // Obtener datos del cliente y del pedido
                string sqlDatos = $@"
                    SELECT 
                        PM.IdPedidoMayorista,
                        PM.Fecha,
                        C.Email,
                        C.Nombre + ' ' + C.Apellido AS Cliente
                    FROM PedidosMayoristas PM
                    INNER JOIN Clientes C ON PM.IdCliente = C.IdCliente
                    WHERE PM.IdPedidoMayorista = {idPedidoMayorista}";

                DataTable dt = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, sqlDatos);
                // No row comes back when the order id does not exist or its IdCliente has no
                // matching client, since the join is an inner join.
                if (dt.Rows.Count == 0)
                {
                    RadMessageBox.Show("No se encontraron datos del pedido mayorista.", "Aviso", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                string email = dt.Rows[0]["Email"].ToString();
                string cliente = dt.Rows[0]["Cliente"].ToString();
                // Convert.ToDateTime throws on a null Fecha, and the catch reports it; the date is
                // written as two-digit day, two-digit month and four-digit year.
                string fecha = Convert.ToDateTime(dt.Rows[0]["Fecha"]).ToString("dd/MM/yyyy");

                string leyendaEntrega = "<strong>Tu pedido ya está listo. Tenés 48 horas hábiles para retirarlo antes de que sea cancelado automáticamente.</strong>";

                // Leer plantilla HTML específica para mayoristas
                string rutaHtml = Path.Combine(Application.StartupPath, "html", "PedidoMayoristaConfirmado.html");
                // A missing template stops the method before the product rows are queried or any
                // mail is built.
                if (!File.Exists(rutaHtml))
                {
                    RadMessageBox.Show("No se encontró la plantilla de email para mayoristas.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }

                string html = File.ReadAllText(rutaHtml);

                string filas;
                decimal total;
                // The out parameter returns the sum of the Subtotal column, and the returned
                // string holds the finished table rows for #FILAS_PRODUCTOS#.
                filas = ObtenerFilasHTMLMayorista(idPedidoMayorista, out total);

                // Each Replace changes every occurrence of its placeholder, and a placeholder the
                // template lacks is just skipped; #RANDOM# gets a new Guid on each send, and
                // #TOTAL# uses N2 with the current culture.
                html = html
                    .Replace("#EMPRESA#", Zaltelin.Models.Configuration.Empresa)
                    .Replace("#NUMERO_PEDIDO#", idPedidoMayorista.ToString())
                    .Replace("#FECHA_PEDIDO#", fecha)
                    .Replace("#NOMBRE_COMPLETO#", cliente)
                    .Replace("#EMAIL_DESTINO#", email)
                    .Replace("#TOTAL#", total.ToString("N2"))
                    .Replace("#FILAS_PRODUCTOS#", filas)
                    .Replace("#ANIO_ACTUAL#", DateTime.Now.Year.ToString())
                    .Replace("#RANDOM#", Guid.NewGuid().ToString())
                    .Replace("#LEYENDA_ENTREGA#", leyendaEntrega);

                // Crear mail
                using MailMessage mail = new MailMessage
                {
                    From = new MailAddress("noreply@tienda.example"),
                    Subject = $"Tu pedido mayorista Nº {idPedidoMayorista} fue confirmado",
                    Body = html,
                    IsBodyHtml = true
                };
                // An empty or malformed address from the Clientes table makes this Add throw, and
                // the catch below shows the exception message.
                mail.To.Add(email);

                // Adjuntar PDF si existe
                string archivoPDF = Path.Combine(Application.StartupPath, "Remitos", $"RemitoMayorista_{idPedidoMayorista}.pdf");
                // The attachment is optional: without the remito file the mail is sent without it.
                if (File.Exists(archivoPDF))
                {
                    mail.Attachments.Add(new Attachment(archivoPDF));
                }

                // Configurar SMTP
                using SmtpClient smtp = new SmtpClient
                {
                    Host = "mail.tienda.example",
                    Port = 25,
                    EnableSsl = true,
                    Credentials = new NetworkCredential("noreply@tienda.example", "<SMTP_PASSWORD>"),
                    DeliveryMethod = SmtpDeliveryMethod.Network
                };

                // Enviar
                smtp.Send(mail);

                // Reached only after Send returns without throwing.
                RadMessageBox.Show("Email enviado correctamente al cliente.", "Confirmación", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("No se pudo enviar el email: " + ex.Message, "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Runs spTareaDetalle again for the order, writes one main table row per line, and for
        /// each line also runs spDetalleEntregaMayorista, one query per line, to add an optional
        /// row listing delivered sizes.
        /// </summary>
        private string ObtenerFilasHTMLMayorista(int idPedidoMayorista, out decimal totalGeneral)
        {
            // The out value starts at zero, so an order with no lines returns an empty string and
            // a total of 0.
            totalGeneral = 0;
            StringBuilder sb = new StringBuilder();

            string sql = $"EXEC spTareaDetalle {idPedidoMayorista}";
            DataTable dt = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, sql);

            foreach (DataRow row in dt.Rows)
            {
                int idPedidoDetalle = Convert.ToInt32(row["IdPedidoMayoristaDetalle"]);
                string producto = row["Producto"].ToString();
                string color = row["Color"].ToString();
                string tarea = row["Tarea"].ToString();
                int cantidad = Convert.ToInt32(row["Cantidad"]);
                decimal unitario = Convert.ToDecimal(row["Unitario"]);
                // The stored Subtotal already holds Unitario times Cantidad, so it is the row
                // total, and it accumulates into the #TOTAL# placeholder.
                decimal subtotal = Convert.ToDecimal(row["Subtotal"]);
                // When the result has no EstaCompleta column every line shows as Parcial; when the
                // column exists but holds null, Convert.ToBoolean throws.
                bool estaCompleta = row.Table.Columns.Contains("EstaCompleta") && Convert.ToBoolean(row["EstaCompleta"]);

                // The total is the sum of the stored Subtotal values and is never recomputed from
                // Unitario and Cantidad.
                totalGeneral += subtotal;

                string entregaHTML = estaCompleta
                    ? "<span style='color: green; font-weight: 500;'>Completa</span>"
                    : "<span style='color: red; font-weight: 500;'>Parcial</span>";

                // Fila principal
                sb.AppendLine("<tr>");
                sb.AppendLine($"<td>{producto}</td>");
                sb.AppendLine($"<td>{color}</td>");
                sb.AppendLine($"<td style='text-align:center'>{tarea}</td>");
                // N2 gives two decimals with the current culture's separators; for example 1234.5
                // becomes 1,234.50 under an English culture.
                sb.AppendLine($"<td style='text-align:right'>$ {unitario:N2}</td>");
                sb.AppendLine($"<td style='text-align:center'>{cantidad}</td>");
                sb.AppendLine($"<td style='text-align:right'>$ {subtotal:N2}</td>");
                sb.AppendLine($"<td style='text-align:right'>$ {subtotal:N2}</td>");
                sb.AppendLine($"<td style='text-align:center'>{entregaHTML}</td>");
                sb.AppendLine("</tr>");

                // Fila con el detalle de lo entregado por talle
                string sqlDetalle = $"EXEC spDetalleEntregaMayorista {idPedidoDetalle}";
                DataTable dtDetalle = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, sqlDetalle);

                if (dtDetalle.Rows.Count > 0)
                {
                    List<string> entregas = new List<string>();

                    foreach (DataRow d in dtDetalle.Rows)
                    {
                        string talle = d["Talle"].ToString();
                        int entregado = Convert.ToInt32(d["Entregado"]);

                        // Sizes with nothing delivered are skipped. Example: 1 delivered in size
                        // 38, 0 in size 39 and 3 in size 40 give "Para retirar: 1 par talle 38, 3
                        // pares talle 40".
                        if (entregado > 0)
                        {
                            // Only exactly 1 takes the singular word; 0 never gets here and 2 or
                            // more take the plural.
                            string palabra = entregado == 1 ? "par" : "pares";
                            entregas.Add($"{entregado} {palabra} talle {talle}");
                        }
                    }

                    // If the procedure returns rows but every size has 0 delivered, no extra row
                    // is written for that line.
                    if (entregas.Count > 0)
                    {
                        string txtEntregaReal = "Para retirar: " + string.Join(", ", entregas);
                        // The colspan of 8 matches the eight cells written in the main row above,
                        // so this row spans the whole table.
                        sb.AppendLine($"<tr><td colspan='8' style='font-size: 0.75rem; color: #6B7280; padding: 0.5rem 0.5rem 1rem;'>{txtEntregaReal}</td></tr>");
                    }
                }
            }

            // Returns only the table rows; the enclosing table markup comes from the HTML
            // template.
            return sb.ToString();
        }
    }
}
