using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Formularios;
using Zaltelin.Models;
using Zaltelin.Pages;

namespace Zaltelin.Tests
{
    public class ProductosTests
    {
        private static readonly List<string> vistos = new List<string>();

        private static object Sql(string sql, params object[] v)
        {
            using (var cn = new SqlConnection(Configuration.strConn))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@p" + i, v[i]);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static int Nuevo(string sql, params object[] v) => Convert.ToInt32(Sql(sql + "; SELECT CAST(SCOPE_IDENTITY() AS INT)", v));

        private static int Contar(string sql, params object[] v) => Convert.ToInt32(Sql(sql, v));

        // Answers the next modal windows in turn: a text presses that button (keeping the window's
        // texts), an action works the window itself (for dialogs whose buttons carry only an image).
        private static void Responder(params object[] pasos) => Paso(pasos, 0);
        private static void Paso(object[] pasos, int i)
        {
            if (i == pasos.Length) return;
            if (pasos[i] is string boton)
            {
                Ui.Answer(boton, f => { vistos.Add(string.Join(" ", Textos(f))); Paso(pasos, i + 1); });
                return;
            }
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x is RadForm);
                if (f == null) return;
                timer.Stop(); timer.Dispose();
                Paso(pasos, i + 1);
                ((Action<Form>)pasos[i])(f);
            };
            timer.Start();
        }

        private static IEnumerable<string> Textos(Control c) =>
            new[] { c is Label ? c.Text : "" }.Concat(c.Controls.Cast<Control>().SelectMany(Textos)).Where(s => s != "");

        private static IEnumerable<Control> Todos(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Todos));

        private static T C<T>(object o, string campo) => Ui.Campo<T>(o, campo);

        private static usrProductos Abrir(Form f)
        {
            Configuration.IdUsuario = Convert.ToInt32(Sql("SELECT TOP 1 IdUsuario FROM Usuarios WHERE Usuario = 'admin'"));
            vistos.Clear();
            var u = new usrProductos { Dock = DockStyle.Fill };
            f.Controls.Add(u);
            f.Show();
            u.PrepararControl();
            return u;
        }

        // Makes the product's row the grid's current one, as a click on it does.
        private static void Elegir(usrProductos u, int idProducto)
        {
            var g = C<RadGridView>(u, "gridDatos");
            g.CurrentRow = g.Rows.First(r => Convert.ToInt32(r.Cells[0].Value) == idProducto);
        }

        private static void Llenar(usrProductos u, string nombre, int categoria, string colores, string talles)
        {
            C<RadTextBox>(u, "txtProducto").Text = nombre;
            C<RadTextBox>(u, "txtDescripcion").Text = "Algodón peinado";
            C<RadDropDownList>(u, "cboCategorias").SelectedValue = categoria;
            C<RadMaskedEditBox>(u, "txtPrecio").Value = 1234.5m;
            C<RadMaskedEditBox>(u, "txtMayorista").Value = 900m;
            C<RadAutoCompleteBox>(u, "txtColores").Text = colores;
            C<RadAutoCompleteBox>(u, "txtTalles").Text = talles;
        }

        private static void Guardar(usrProductos u)
        {
            Responder("OK", "OK");
            C<RadButton>(u, "bntAceptar").PerformClick();
        }

        [Fact]
        public void NuevoYEditarGuardanElProductoConSusVariantes() => Ui.Run(() =>
        {
            string s = Guid.NewGuid().ToString("N").Substring(0, 6);
            int cat = Nuevo("INSERT INTO Categorias (Categoria) VALUES (@p0)", "Remeras " + s);
            int rojo = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Rojo" + s);
            int azul = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Azul" + s);
            int talleS = Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "S" + s);
            Nuevo("INSERT INTO Productos (Producto) VALUES (@p0)", "Base " + s);
            using (var f = new Form())
            {
                var u = Abrir(f);
                Ui.Evento(u, "mnuNuevo_Click");
                Llenar(u, "Remera " + s, cat, $"Rojo{s};Azul{s};Inexistente;", $"S{s};");
                Assert.Equal($"Rojo{s};Azul{s};", C<RadAutoCompleteBox>(u, "txtColores").Text);
                // A new size through its dialog: confirm, type it, accept and confirm again.
                Responder("OK", (Action<Form>)(d =>
                {
                    C<RadTextBox>(d, "txtInput").Text = "XL" + s;
                    Responder("OK");
                    C<RadButton>(d, "bntAceptar").PerformClick();
                }));
                Ui.Evento(u, "lnkMasTalle_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                int talleXL = Contar("SELECT IdTalle FROM Talles WHERE Talle = @p0", "XL" + s);
                Assert.Equal($"S{s};XL{s};", C<RadAutoCompleteBox>(u, "txtTalles").Text);
                // Photos: the first two loaded from a file, the second cleared again.
                string png = Path.Combine(Path.GetTempPath(), "foto" + s + ".png");
                using (var b = new System.Drawing.Bitmap(1280, 720)) b.Save(png);
                foreach (var n in new[] { "1", "2" })
                {
                    Ui.Answer("Open", d => { Console.Error.WriteLine("DLG " + d.GetType() + " " + string.Join(",", Todos(d).Select(x => x.GetType().Name + ":" + x.Name + ":" + x.Text))); });
                    Ui.Evento(u, "picFoto" + n + "_DoubleClick");
                }
                Ui.Evento(u, "lnkLimpiarFoto2_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Guardar(u);
                Assert.Contains("El producto se actualizó exitosamente.", vistos.Last());

                int id = Contar("SELECT IdProducto FROM Productos WHERE Producto = @p0", "Remera " + s);
                Assert.Equal(1234.5m, Convert.ToDecimal(Sql("SELECT Precio FROM Productos WHERE IdProducto = @p0", id)));
                Assert.Equal(cat, Contar("SELECT IdCategoria FROM Productos WHERE IdProducto = @p0", id));
                Assert.Equal(4, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0", id));
                Assert.Equal(4, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0 AND LEN(CodigoVariante) = 12", id));
                Assert.Equal(1, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1 AND IdTalle = @p2", id, azul, talleXL));
                int rojoS = Contar("SELECT IdProductoVariante FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1 AND IdTalle = @p2", id, rojo, talleS);

                // Edit: the product comes back; dropping blue deletes its variants, the rest stay.
                Elegir(u, id);
                Ui.Evento(u, "mnuEditar_Click");
                Assert.Equal("Remera " + s, C<RadTextBox>(u, "txtProducto").Text);
                Assert.Equal($"S{s};XL{s};", C<RadAutoCompleteBox>(u, "txtTalles").Text);
                C<RadAutoCompleteBox>(u, "txtColores").Text = $"Rojo{s};";
                Guardar(u);
                Assert.Equal(2, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0", id));
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1", id, azul));
                Console.Error.WriteLine("VISTOS: " + string.Join(" | ", vistos));
                Assert.Equal(rojoS, Contar("SELECT IdProductoVariante FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1 AND IdTalle = @p2", id, rojo, talleS));
            }
        });
    }
}
