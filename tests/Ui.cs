using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Zaltelin.Tests
{
    // Runs every test body on one UI thread, and answers dialogs as a user does.
    public static class Ui
    {
        private static readonly BlockingCollection<Action> cola = new BlockingCollection<Action>();

        static Ui()
        {
            var hilo = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-AR");
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                foreach (var a in cola.GetConsumingEnumerable()) a();
            });
            hilo.IsBackground = true;
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
        }

        public static void Run(Action cuerpo)
        {
            Exception error = null;
            using (var listo = new ManualResetEventSlim())
            {
                cola.Add(() =>
                {
                    try { cuerpo(); } catch (Exception ex) { error = ex; }
                    finally { SoltarContexto(); listo.Set(); }
                });
                listo.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        // Under Mono a modal loop left by an exception keeps its (disposed) dialog as the UI
        // thread's main form, which later menus take as their owner.
        private static void SoltarContexto()
        {
            var hilo = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
            var actual = hilo?.GetProperty("Current", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(null);
            var contexto = hilo?.GetProperty("Context", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (actual != null) contexto.SetValue(actual, null);
        }

        // Presses the button with this text on the next modal window that shows one.
        public static void Answer(string boton, Action<Form> antes = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal) continue;
                    var b = Buscar(f, boton);
                    if (b == null) continue;
                    timer.Stop(); timer.Dispose();
                    antes?.Invoke(f);
                    b.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        public static Button Buscar(Control c, string texto)
        {
            if (c is Button b && b.Text.Replace("&", "") == texto) return b;
            foreach (Control h in c.Controls) { var r = Buscar(h, texto); if (r != null) return r; }
            return null;
        }

        // Runs SQL with @p0, @p1... bound to the values: how the tests write and read their rows.
        public static object Sql(string sql, params object[] v)
        {
            using (var cn = new SqlConnection(Zaltelin.Models.Configuration.strConn))
            using (var cmd = new SqlCommand(sql, cn))
            {
                for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@p" + i, v[i] ?? DBNull.Value);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        // Runs an INSERT and returns the new row's id.
        public static int Nuevo(string sql, params object[] v) => Convert.ToInt32(Sql(sql + "; SELECT CAST(SCOPE_IDENTITY() AS INT)", v));

        // A product with a category of its own ("Cat " + its name), as the program saves one; returns its id.
        public static int Producto(string nombre, decimal precio = 0, decimal mayorista = 0) =>
            Nuevo("INSERT INTO Productos (Producto, Precio, Mayorista, IdCategoria) VALUES (@p0, @p1, @p2, @p3)", nombre, precio, mayorista, Nuevo("INSERT INTO Categorias (Categoria) VALUES (@p0)", "Cat " + nombre));

        public static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        // Calls a private event handler as the control's event would.
        public static void Evento(object o, string metodo, EventArgs e = null)
        {
            var m = o.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(o, new object[] { o, e ?? EventArgs.Empty });
        }
    }
}
