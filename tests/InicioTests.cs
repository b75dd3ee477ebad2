/*
 * Exercises the login window and the main window's tiles. Ingresar logs in through frmLogin, which
 * sets Configuration's user. Clic presses the button drawn for a tile, and Abrir waits until the
 * section's prepared user control is placed on the form. Volver returns to the start screen. The
 * tests cover administrator-only tiles, the IA tile's permission and daily limits counted in
 * LogsIA, and the AnyDesk tile handing its address to the browser. Every test that logs in as
 * someone else logs in as admin again in finally, because Configuration is static state the other
 * tests rely on.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Models;
using Zaltelin.Pages;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    public class InicioTests
    {
        /// <summary>
        /// Returns the form's DialogResult after the click; using disposes the login form either
        /// way.
        /// </summary>
        private static DialogResult Ingresar(string usuario, string clave, string respuesta = null)
        {
            using (var login = new frmLogin())
            {
                login.Show();
                Ui.Campo<Telerik.WinControls.UI.RadTextBox>(login, "txtUsuario").Text = usuario;
                Ui.Campo<Telerik.WinControls.UI.RadTextBox>(login, "txtPassword").Text = clave;
                // The answer is registered before the click, because the refusal message is modal
                // and blocks inside it.
                if (respuesta != null) Ui.Answer(respuesta);
                Ui.Campo<Telerik.WinControls.UI.RadButton>(login, "btnIngresar").PerformClick();
                return login.DialogResult;
            }
        }

        [Fact]
        public void LoginRechazaClaveErroneaYAceptaAdministrador() => Ui.Run(() =>
        {
            Configuration.IdUsuario = 0;
            // IdUsuario is zeroed first, so the next assert proves a wrong password leaves it
            // unset.
            Assert.NotEqual(DialogResult.OK, Ingresar("admin", "mala", "OK"));
            Assert.Equal(0, Configuration.IdUsuario);
            Assert.Equal(DialogResult.OK, Ingresar("admin", "admin"));
            Assert.True(Configuration.IdUsuario > 0);
            Assert.True(Configuration.EsAdministrador);
        });

        /// <summary>
        /// Creates an active, non-administrator user with password "clave" and CompraMinima 6. The
        /// ia and validaToken flags set the IA permission and whether the daily limits apply.
        /// </summary>
        private static string NuevoUsuario(int ia, bool validaToken)
        {
            string u = "i5-" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Sql("INSERT INTO Usuarios (Usuario, Password, Nombre, EsAdministrador, IA, ValidaToken, Empresa, CompraMinima, Activo) VALUES (@p0, @p1, @p0, 0, @p2, @p3, @p4, 6, 1)", u, "clave", ia, validaToken, "Zaltelin");
            return u;
        }

        private static void Esperar(Func<bool> listo)
        {
            // Polls for up to 10 seconds, pumping messages so that timers and the UI run on this
            // thread; the final assert turns a timeout into a failure.
            for (var t = DateTime.Now; !listo() && DateTime.Now - t < TimeSpan.FromSeconds(10);) { Application.DoEvents(); Thread.Sleep(10); }
            Assert.True(listo());
        }

        // A user clicks the button the panorama draws for the element.
        private static void Clic(frmPrincipal frm, string elemento) => ((Button)Ui.Campo<RadElement>(frm, elemento).View).PerformClick();

        /// <summary>
        /// Joins the texts of the control and of all its descendants, buttons included.
        /// </summary>
        private static string Textos(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Textos));

        // Runs the action, answers the message it shows with OK and returns the message's texts.
        private static string Mensaje(Action accion)
        {
            string texto = null;
            Ui.Answer("OK", f => texto = Textos(f));
            accion();
            return texto;
        }

        /// <summary>
        /// Reads the form's private dictionary of prepared pages, so the same instance is returned
        /// each time and its Parent shows whether it is displayed.
        /// </summary>
        private static UserControl Pagina(frmPrincipal frm, string clave) => Ui.Campo<Dictionary<string, UserControl>>(frm, "ZaltelinControls")[clave];
        private static string Titulo(frmPrincipal frm) => Ui.Campo<LightVisualElement>(frm, "headerLabel").Text;

        // Opens a section by its tile; a message shown instead is closed and fails the test.
        private static void Abrir(frmPrincipal frm, string mosaico, string clave)
        {
            string mensaje = null;
            using (var t = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // Closes the first modal form it finds and keeps its texts, ending the wait below.
                t.Tick += (s, e) => { var m = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal); if (m != null) { mensaje = Textos(m); m.Close(); } };
                t.Start();
                Clic(frm, mosaico);
                Esperar(() => Pagina(frm, clave).Parent == frm || mensaje != null);
            }
            Assert.Null(mensaje);
            // The page element must rest at a zero offset once the section is open.
            Assert.Equal(SizeF.Empty, Ui.Campo<LightVisualElement>(frm, "ZaltelinPage").PositionOffset);
        }

        private static void Volver(frmPrincipal frm)
        {
            Clic(frm, "backButton");
            Assert.Equal("Zaltelin", Titulo(frm));
            // The title is checked at once, but currentControl is waited for.
            Esperar(() => Ui.Campo<string>(frm, "currentControl") == "");
        }

        private static frmPrincipal Principal()
        {
            var frm = new frmPrincipal();
            frm.Show();
            // Lets the messages queued by Show run before a test clicks anything.
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void MosaicoAbreSuSeccionPreparadaYVolverLaCierra() => Ui.Run(() =>
        {
            Assert.Equal(DialogResult.OK, Ingresar("admin", "admin"));
            string talle = "i5 talle " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Sql("INSERT INTO Talles (Talle) VALUES (@p0)", talle);
            try
            {
                using (var frm = Principal())
                {
                    var pagina = Pagina(frm, "Talles");
                    var grilla = Ui.Campo<RadGridView>(pagina, "radGridView1");
                    Func<string, bool> muestra = t => grilla.Rows.Any(r => Equals(r.Cells["Talle"].Value, t));
                    Abrir(frm, "tileTalles", "Talles");
                    // The header shows the section's title once the tile has opened it.
                    Assert.Equal("Talles Productos", Titulo(frm));
                    Assert.True(muestra(talle));
                    Volver(frm);
                    // Going back detaches the page from the form.
                    Assert.Null(pagina.Parent);
                    // PrepararControl runs again on the next opening: a size added meanwhile shows.
                    Sql("INSERT INTO Talles (Talle) VALUES (@p0)", talle + " bis");
                    Abrir(frm, "tileTalles", "Talles");
                    Assert.True(muestra(talle + " bis"));
                    Volver(frm);
                    Abrir(frm, "tileEgresosStock", "EgresosStock");
                    Assert.Equal("Egresos Stock", Titulo(frm));
                    Volver(frm);
                }
            }
            finally { Sql("DELETE FROM Talles WHERE Talle LIKE @p0", talle + "%"); }
        });

        [Fact]
        public void MosaicoDeAdministradorRechazaAUsuarioComun() => Ui.Run(() =>
        {
            string usuario = NuevoUsuario(0, false);
            try
            {
                Assert.Equal(DialogResult.OK, Ingresar(usuario, "clave"));
                Assert.False(Configuration.EsAdministrador);
                using (var frm = Principal())
                {
                    Assert.Contains("Debe tener permisos de administrador", Mensaje(() => Clic(frm, "tileTalles")));
                    // A refused tile changes neither the current control nor the title, and it
                    // attaches no page.
                    Assert.Equal("", Ui.Campo<string>(frm, "currentControl"));
                    Assert.Equal("Zaltelin", Titulo(frm));
                    Assert.Null(Pagina(frm, "Talles").Parent);
                    Assert.Contains("Debe tener permisos de administrador", Mensaje(() => Clic(frm, "tileEgresosStock")));
                    // A tile without the guard opens for him.
                    Abrir(frm, "tileClientes", "ABMClientes");
                    Assert.Equal("ABM Clientes", Titulo(frm));
                    Volver(frm);
                }
            }
            finally { Sql("DELETE FROM Usuarios WHERE Usuario = @p0", usuario); Ingresar("admin", "admin"); }
        });

        [Fact]
        public void MosaicoIAPideElPermisoYLosLimitesDelDia() => Ui.Run(() =>
        {
            // IA and ValidaToken off; both on; IA on with ValidaToken off.
            string sinIA = NuevoUsuario(0, true), conIA = NuevoUsuario(1, true), sinLimite = NuevoUsuario(1, false);
            string marca = "i5 " + Guid.NewGuid().ToString("N");
            // Counts every user's rows for today, not only this test's.
            const string hoy = " FROM LogsIA WHERE CONVERT(date, Fecha) = CONVERT(date, GETDATE())";
            try
            {
                Assert.Equal(DialogResult.OK, Ingresar(sinIA, "clave"));
                using (var frm = Principal())
                {
                    Assert.Contains("Debe tener permisos para acceder a consultas con IA", Mensaje(() => Clic(frm, "tileQueryIA")));
                    Assert.Null(Pagina(frm, "QueryIA").Parent);

                    // The counts cover every user's rows of today: the test tops them up to the limits.
                    Assert.Equal(DialogResult.OK, Ingresar(conIA, "clave"));
                    int usos = Convert.ToInt32(Sql("SELECT COUNT(*)" + hoy)), tokens = Convert.ToInt32(Sql("SELECT COALESCE(SUM(Tokens), 0)" + hoy));
                    // Asks for usos below 49 and tokens below 29999, so the later token step stays
                    // under 51 uses.
                    Assert.True(usos < 49 && tokens < 29999, "LogsIA de hoy ya llega a los límites");
                    // Adds rows up to 50 for the day, the first carrying 29999 - tokens. For
                    // example, usos 10 and tokens 500 give 40 rows, the first with 29499, for
                    // totals of 50 and 29999, and the tile still opens.
                    for (int i = usos; i < 50; i++)
                        Sql("INSERT INTO LogsIA (IdUsuario, Pregunta, Tokens) VALUES (@p0, @p1, @p2)", Configuration.IdUsuario, marca, i == usos ? 29999 - tokens : 0);
                    Abrir(frm, "tileQueryIA", "QueryIA");
                    Assert.Equal("Consultas con IA", Titulo(frm));
                    Volver(frm);

                    // One more row makes 51, and the tile refuses on the number of queries.
                    Sql("INSERT INTO LogsIA (IdUsuario, Pregunta, Tokens) VALUES (@p0, @p1, 0)", Configuration.IdUsuario, marca);
                    Assert.Contains("límite de consultas diarias (51)", Mensaje(() => Clic(frm, "tileQueryIA")));
                    // Without ValidaToken the limits are not checked.
                    Assert.Equal(DialogResult.OK, Ingresar(sinLimite, "clave"));
                    Abrir(frm, "tileQueryIA", "QueryIA");
                    Volver(frm);

                    Assert.Equal(DialogResult.OK, Ingresar(conIA, "clave"));
                    // Deletes the marked zero-token rows but keeps the first one, then adds 1
                    // token. Uses become usos + 2, at most 50, and tokens reach exactly 30000, so
                    // only the token limit refuses.
                    Sql("DELETE FROM LogsIA WHERE Pregunta = @p0 AND Tokens = 0", marca);
                    Sql("INSERT INTO LogsIA (IdUsuario, Pregunta, Tokens) VALUES (@p0, @p1, 1)", Configuration.IdUsuario, marca);
                    Assert.Contains("cantidad de tokens (30000)", Mensaje(() => Clic(frm, "tileQueryIA")));
                    Assert.Null(Pagina(frm, "QueryIA").Parent);
                }
            }
            finally
            {
                // Removes every row marked by this run, whatever its tokens.
                Sql("DELETE FROM LogsIA WHERE Pregunta = @p0", marca);
                Sql("DELETE FROM Usuarios WHERE Usuario IN (@p0, @p1, @p2)", sinIA, conIA, sinLimite);
                Ingresar("admin", "admin");
            }
        });
    

        [Fact]
        public void MosaicoAnyDeskAbreSuDireccionEnElNavegador() => Ui.Run(() =>
        {
            // xdg-open hands the address to $BROWSER where there is no desktop: a script notes it.
            string nota = Path.GetTempFileName(), navegador = nota + ".sh";
            File.WriteAllText(navegador, "#!/bin/sh\necho \"$1\" > " + nota + "\n");
            Process.Start("chmod", "+x " + navegador).WaitForExit();
            // Set on this process, so the xdg-open started by the tile inherits it.
            Environment.SetEnvironmentVariable("BROWSER", navegador);
            Assert.Equal(DialogResult.OK, Ingresar("admin", "admin"));
            using (var frm = Principal())
                Clic(frm, "tileAnyDesk");
            // The browser script runs separately, so the note is polled after the window has been
            // disposed.
            Esperar(() => File.ReadAllText(nota).Length > 0);
            Assert.Equal("https://anydesk.com/es/downloads/windows", File.ReadAllText(nota).Trim());
        });
    }
}
