/*
 * Exercises the wholesale task reservation page against the database. Pedido seeds a fresh order
 * with one task per stock entry, and Abrir opens the page with the order's first task selected.
 * Each test then raises the page's menu handlers and checks task status, the order's completion
 * flag, depot stock and the sent email by querying tables directly. Tasks are seeded at status 1;
 * the tests expect 3 after cancelling and 2 after confirming. A random six-character suffix on
 * every order name keeps runs from colliding with earlier data.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Models;
using Zaltelin.Pages;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    public class ReservasTareaTests
    {
        // A wholesale order of a new client from a new depot: task i+1 is one curve (sizes 38 and 39,
        // 2 pairs each: 4 pairs at $ 800, $ 3.200) of its own product, with stock[i] pairs of each size in the depot.
        private static int Pedido(string nombre, out int idDeposito, params int[] stock)
        {
            // The depot id goes back through the out parameter so the confirm test can sum this
            // depot's stock.
            idDeposito = Nuevo("INSERT INTO Depositos (Deposito) VALUES (@p0)", "Dep " + nombre);
            int idCliente = Nuevo("INSERT INTO Clientes (Nombre, Apellido, Email) VALUES (@p0, 'Mayorista', @p1)", nombre, nombre.ToLower() + "@cliente.example");
            int idColor = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Col " + nombre);
            // Completa starts at 0; the tests expect it to become true only once every task of the
            // order is closed.
            int idPedido = Nuevo("INSERT INTO PedidosMayoristas (Fecha, IdCliente, IdDeposito, Completa) VALUES (@p0, @p1, @p2, 0)", new DateTime(2026, 3, 5), idCliente, idDeposito);
            for (int i = 0; i < stock.Length; i++)
            {
                // A separate product per task keeps each task's variants and depot stock apart.
                int idProducto = Producto($"Prod {nombre} {i + 1}", 1000, 800);
                int idDetalle = Nuevo("INSERT INTO PedidosMayoristasDetalle (IdPedidoMayorista, IdProducto, IdColor, Tarea, Cantidad, Unitario, Subtotal, IdStatusTarea) VALUES (@p0, @p1, @p2, @p3, 4, 800, 3200, 1)",
                    idPedido, idProducto, idColor, i + 1);
                foreach (string talle in new[] { "38", "39" })
                {
                    // Sizes are shared between runs: Sql yields null when no row matches, so the
                    // ?? inserts size 38 or 39 only the first time.
                    int idTalle = Convert.ToInt32(Sql("SELECT IdTalle FROM Talles WHERE Talle = @p0", talle) ?? Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", talle));
                    // The variant code combines both ids, e.g. product 7 and size 3 give "703".
                    int idVariante = Nuevo("INSERT INTO ProductosVariantes (IdProducto, IdColor, IdTalle, CodigoVariante) VALUES (@p0, @p1, @p2, @p3)", idProducto, idColor, idTalle, (idProducto * 100 + idTalle).ToString());
                    // Each size of the task's product holds stock[i] pairs, so stock 5 puts 10
                    // pairs of that product in the depot.
                    Nuevo("INSERT INTO InventarioDeposito (IdDeposito, IdProductoVariante, Stock) VALUES (@p0, @p1, @p2)", idDeposito, idVariante, stock[i]);
                    // Two pairs per size add up to the detail's Cantidad of 4.
                    Nuevo("INSERT INTO PedidosMayoristasTalles (IdPedidoMayoristaDetalle, IdTalle, Cantidad) VALUES (@p0, @p1, 2)", idDetalle, idTalle);
                }
            }
            return idPedido;
        }

        // Opens the page as frmPrincipal does, then the user clicks the order and its first task.
        private static usrReservasTarea Abrir(int idPedido)
        {
            var pagina = new usrReservasTarea();
            pagina.PrepararControl();
            SeleccionarTarea(pagina, idPedido, 1);
            return pagina;
        }

        /// <summary>
        /// Returns false only when the order is not in the orders grid; a missing task makes First
        /// throw instead.
        /// </summary>
        private static bool SeleccionarTarea(usrReservasTarea pagina, int idPedido, int tarea)
        {
            var pedidos = Ui.Campo<RadGridView>(pagina, "radGridView1");
            var fila = pedidos.Rows.FirstOrDefault(r => Convert.ToInt32(r.Cells["IdPedidoMayorista"].Value) == idPedido);
            if (fila == null) return false;
            // The order row is made current before the tasks grid is searched, as a user's click
            // on the order would.
            pedidos.CurrentRow = fila;
            var tareas = Ui.Campo<RadGridView>(pagina, "radGridView2");
            tareas.CurrentRow = tareas.Rows.First(r => Convert.ToInt32(r.Cells["Tarea"].Value) == tarea);
            return true;
        }

        /// <summary>
        /// Takes the text of the dialog's first Label, used to capture the message shown to the
        /// user.
        /// </summary>
        private static string Texto(Form f) => f.Controls.OfType<Label>().First().Text;

        private static int Estado(int idPedido, int tarea) => Convert.ToInt32(Sql("SELECT IdStatusTarea FROM PedidosMayoristasDetalle WHERE IdPedidoMayorista = @p0 AND Tarea = @p1", idPedido, tarea));
        private static bool Completa(int idPedido) => Convert.ToBoolean(Sql("SELECT Completa FROM PedidosMayoristas WHERE IdPedidoMayorista = @p0", idPedido));

        [Fact]
        public void CancelarTareaRechazaLaCanceladaYCompletaElPedido() => Ui.Run(() =>
        {
            int idPedido = Pedido("Cancela" + Guid.NewGuid().ToString("N").Substring(0, 6), out _, 5, 5);
            var pagina = Abrir(idPedido);
            Ui.Answer("Yes");
            Ui.Evento(pagina, "mnuCancelarTarea_Click");
            // Task 1 is cancelled, but the order stays incomplete because task 2 is still at
            // status 1.
            Assert.Equal(3, Estado(idPedido, 1));
            Assert.False(Completa(idPedido));

            // Cancelling the already cancelled task again must be rejected with a notice and leave
            // the database unchanged.
            SeleccionarTarea(pagina, idPedido, 1);
            string aviso = null;
            Ui.Answer("OK", f => aviso = Texto(f));
            Ui.Evento(pagina, "mnuCancelarTarea_Click");
            Assert.Equal("La tarea ya está confirmada o cancelada.", aviso);

            SeleccionarTarea(pagina, idPedido, 2);
            Ui.Answer("Yes");
            Ui.Evento(pagina, "mnuCancelarTarea_Click");
            Assert.Equal(3, Estado(idPedido, 2));
            // With both tasks cancelled the order is complete.
            Assert.True(Completa(idPedido));
            // A complete order no longer appears in the orders grid, so selecting it fails.
            Assert.False(SeleccionarTarea(pagina, idPedido, 1));
        });

        [Fact]
        public void StockDisponibleMuestraPorTalleLoQueSeEntregaYLoQueFalta() => Ui.Run(() =>
        {
            int idPedido = Pedido("Stock" + Guid.NewGuid().ToString("N").Substring(0, 6), out _, 1);
            var pagina = Abrir(idPedido);
            DataTable talles = null;
            Ui.Answer("Cerrar", f => talles = (DataTable)Ui.Campo<RadGridView>(f, "gridTalles").DataSource);
            Ui.Evento(pagina, "mnuStockDisponible_Click");
            // With 1 pair in stock per size against 2 required, each size shows 2 required, 1
            // available, 1 to deliver and 1 missing.
            Assert.Equal(new[] { "38 2 1 1 1", "39 2 1 1 1" }, talles.Rows.Cast<DataRow>().Select(r => $"{r["Talle"]} {r["Requerido"]} {r["Disponible"]} {r["AEntregar"]} {r["Faltante"]}"));
        });

        [Fact]
        public void ConfirmarTareasMueveStockCompletaElPedidoYEnviaEmail() => Ui.Run(() =>
        {
            // Signs in through the login form before any confirmation is made.
            using (var login = new frmLogin())
            {
                login.Show();
                Ui.Campo<RadTextBox>(login, "txtUsuario").Text = "admin";
                Ui.Campo<RadTextBox>(login, "txtPassword").Text = "admin";
                Ui.Campo<RadButton>(login, "btnIngresar").PerformClick();
            }
            string nombre = "Confirma" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int idPedido = Pedido(nombre, out int idDeposito, 5, 1);
            var pagina = Abrir(idPedido);
            string aviso = null;
            Ui.Answer("Confirmar entrega");
            Ui.Answer("OK", f => aviso = Texto(f));
            Ui.Evento(pagina, "mnuConfirmarTarea_Click");
            Assert.Equal("Tarea confirmada correctamente.", aviso);
            Assert.Equal(2, Estado(idPedido, 1));
            Assert.False(Completa(idPedido));
            // Stock starts at 12 pairs (5 + 5 for task 1, 1 + 1 for task 2); confirming task 1
            // takes its 4 pairs, leaving 8.
            Assert.Equal(8, Convert.ToInt32(Sql("SELECT SUM(Stock) FROM InventarioDeposito WHERE IdDeposito = @p0", idDeposito)));
            // The confirmation must record exactly one stock operation of type 10 from this depot.
            Assert.Equal(1, Sql("SELECT COUNT(*) FROM OperacionesStock WHERE IdTipoOperacion = 10 AND IdDepositoOrigen = @p0", idDeposito));

            Ui.Answer("OK", f => aviso = Texto(f));
            // A second confirmation of the same task must be refused with a notice.
            Ui.Evento(pagina, "mnuConfirmarTarea_Click");
            Assert.Equal("La tarea ya no puede modificarse, está confirmada o cancelada.", aviso);

            // A delivery note file is placed where the confirmation looks for it so the email
            // carries an attachment; it is deleted right after the event, before any assertion can
            // fail.
            string pdf = Path.Combine(Application.StartupPath, "Remitos", $"RemitoMayorista_{idPedido}.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(pdf));
            File.WriteAllText(pdf, "%PDF-1.4 remito");
            SeleccionarTarea(pagina, idPedido, 2);
            Ui.Answer("Confirmar entrega");
            Ui.Answer("Yes");
            Ui.Answer("OK", f => aviso = Texto(f));
            Ui.Evento(pagina, "mnuConfirmarTarea_Click");
            File.Delete(pdf);
            Assert.Equal("Email enviado correctamente al cliente.", aviso);
            Assert.Equal(2, Estado(idPedido, 2));
            Assert.True(Completa(idPedido));
            // Task 2 can deliver only the 1 pair per size in stock, so 2 pairs leave and 6 remain.
            Assert.Equal(6, Convert.ToInt32(Sql("SELECT SUM(Stock) FROM InventarioDeposito WHERE IdDeposito = @p0", idDeposito)));

            // The stand-in (aiosmtpd's Mailbox handler) keeps each message as a file of a Maildir.
            string buzon = Path.Combine(Environment.GetEnvironmentVariable("ZALTELIN_MAILBOX") ?? "/tmp/zaltelin-mail", "mbox");
            string mail = Directory.GetFiles(buzon, "*", SearchOption.AllDirectories).Select(File.ReadAllText)
                .Single(m => m.Contains($"To: {nombre.ToLower()}@cliente.example"));
            // Captures the base64 body that follows the text/html part's headers and blank line,
            // then decodes it as UTF-8.
            string html = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Match(mail, @"text/html[^\n]*\n[^\n]*base64\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)").Groups[1].Value));
            Assert.Contains("<h2>Zaltelin</h2>", html);
            Assert.Contains($"Tu pedido mayorista Nº {idPedido} del 05/03/2026 fue confirmado", html);
            Assert.Contains($"<td>Prod {nombre} 1</td>", html);
            // Task 1 delivers its full 2 pairs per size, written in the plural.
            Assert.Contains("Para retirar: 2 pares talle 38, 2 pares talle 39", html);
            Assert.Contains($"<td>Prod {nombre} 2</td>", html);
            // Task 2 delivers only what was in stock, 1 pair per size, written in the singular.
            Assert.Contains("Para retirar: 1 par talle 38, 1 par talle 39", html);
            // The total is the sum of both details' subtotals, 3200 + 3200.
            Assert.Contains("Total: $ 6.400,00", html);
            Assert.Contains($"filename=RemitoMayorista_{idPedido}.pdf", mail);
        });
    }
}
