/*
 * Shows the main window as a scrollable tile menu and opens one section page at a time over it.
 * Each tile click may check the administrator flag, then calls LoadUserControl with a key into the
 * page dictionary and a title. A white panel slides in, and when its animation ends the matching
 * user control is added to the form and sized over it. The back button reverses this: the control
 * is removed, the panel slides out, and the open key is cleared only when that animation ends, so
 * another tile can then open. The usual title bar is shrunk away and replaced by an element inside
 * the panorama, and a pan gesture on that element moves the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Data;
using Zaltelin.Pages;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Export;
using System.Diagnostics;
using Newtonsoft.Json;
using Zaltelin.Models;

namespace Zaltelin
{
    /// <summary>
    /// Main form, built on a Telerik RadForm. A RadPanorama fills the client area and holds the
    /// tile groups, the header, the custom title bar and the sliding page panel as child elements.
    /// </summary>
    public class frmPrincipal : RadForm
    {
        public const int WM_SIZE = 5;

        /// <summary>
        /// White panel that slides across the panorama under the opened section. It is collapsed
        /// while the tile menu shows, and its bounding rectangle sets where the section control is
        /// placed.
        /// </summary>
        private LightVisualElement ZaltelinPage;
        private RadButtonElement backButton;
        private LightVisualElement headerLabel;
        private RadTitleBarElement titleBar;
        /// <summary>
        /// Key of the open section in ZaltelinControls, or empty when the tile menu is showing.
        /// Every open and close decision is based on this value.
        /// </summary>
        private string currentControl = string.Empty;
        /// <summary>
        /// True only between the start and end of a pan gesture that began on the custom title bar.
        /// While it is true, pan offsets move the window instead of scrolling the tiles.
        /// </summary>
        private bool isFormMoving = false;
        /// <summary>
        /// Section pages keyed by the names the click handlers pass to LoadUserControl. Each page
        /// is created once in PreparePage and reused on every later open, so its state carries over
        /// between visits.
        /// </summary>
        private Dictionary<string, UserControl> ZaltelinControls;

        private System.ComponentModel.IContainer components;
        private RadPanorama radPanorama1;
        private TileGroupElement tileGroupElement1;
        private RadTileElement tileOperaciones;
        private TileGroupElement tileGroupElement2;
        private RadTileElement tileQueryIA;
        private RadTileElement tileEstadistica;
        private TileGroupElement tileGroupElement3;
        private RadTileElement tileCategorias;
        private RadTileElement tileColeres;
        private RadTileElement tileTalles;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.Themes.TelerikMetroBlueTheme telerikMetroBlueTheme1;
        private RadTileElement tileProductos;
        private RadTileElement tileDepositos;
        private TileGroupElement tileGroupElement4;
        private RadTileElement tileAnyDesk;
        private RadTileElement tileInventario;
        private RadTileElement tileStockConsolidado;
        private RadTileElement tileOperacionesUnificado;
        private RadTileElement tileIngresosEgresos;
        private RadTileElement tileEgresosStock;
        private RadTileElement radTipoOperaciones;
        private RadTileElement tilePuntosVenta;
        private RadTileElement tileMateriasPrimas;
        private RadTileElement tilePedidosPendientes;
        private RadTileElement tileClientes;
        private RadTileElement tileReservasWeb;
        private RadTileElement tileOperacionesTareas;
        private RadTileElement tileReservaTarea;
        private RadTileElement tileMovimientosDiarios;
        private RadTileElement tileMateriasPrimas2Producto;
        private RadTileElement tileConsumibles;
        private RadTileElement tileNotas;

        /// <summary>
        /// One shared query helper for the whole class. Only the AI tile uses it here, to read the
        /// user's permission and today's usage.
        /// </summary>
        private static Reglas.SQL rdn = new Reglas.SQL();

        public frmPrincipal()
        {
            InitializeComponent();

            // The panorama background image is tiled and not stretched. The scrollbar sits at the
            // bottom, 5 pixels thick, and the fill is a solid colour.
            this.radPanorama1.PanoramaElement.BackgroundImagePrimitive.ImageLayout = ImageLayout.Tile;

            // Recomputes the background size and the open section's bounds whenever the panorama
            // resizes, including when the window is maximized or restored.
            radPanorama1.SizeChanged += new EventHandler(this.radPanorama1_SizeChanged);

            this.radPanorama1.ScrollBarAlignment = HorizontalScrollAlignment.Bottom;
            this.radPanorama1.ScrollBarThickness = 5;

            this.radPanorama1.PanoramaElement.GradientStyle = GradientStyles.Solid;
            this.radPanorama1.PanoramaElement.DrawFill = true;

            // Shrinks the built-in title bar to 1 pixel high so only the custom title bar element
            // shows. This is set again after the Prepare calls run.
            this.FormElement.TitleBar.MaxSize = new Size(0, 1);

            // The header, title bar and page panel are added to the panorama's children in this
            // order. PreparePage must run before OnShown, because OnShown walks the dictionary
            // that PreparePage fills.
            this.PrepareHeader();
            this.PrepareTitleBar();
            this.PreparePage();

            this.FormElement.TitleBar.MaxSize = new Size(0, 1);
        }

        private void PreparePage()
        {
            this.ZaltelinPage = new LightVisualElement();
            this.ZaltelinPage.DrawText = false;
            this.ZaltelinPage.DrawFill = true;
            this.ZaltelinPage.BackColor = Color.White;
            this.ZaltelinPage.GradientStyle = GradientStyles.Solid;
            this.ZaltelinPage.Visibility = ElementVisibility.Collapsed;
            // The 140-pixel top margin keeps the header row, with the back button and title,
            // visible above the sliding panel.
            this.ZaltelinPage.Margin = new Padding(0, 140, 0, 0);

            this.radPanorama1.PanoramaElement.Children.Add(this.ZaltelinPage);
            
            // Dictionary.Add throws on a duplicate key, so each page name here must be unique.
            // These keys must match, character for character, the strings the tile handlers pass
            // in.
            this.ZaltelinControls = new Dictionary<string, UserControl>();
            this.ZaltelinControls.Add("Talles", new Zaltelin.Pages.usrTalles());
            this.ZaltelinControls.Add("Colores", new Zaltelin.Pages.usrColores());
            this.ZaltelinControls.Add("Categorias", new Zaltelin.Pages.usrCategorias());
            this.ZaltelinControls.Add("MateriasPrimas", new Zaltelin.Pages.usrMateriasPrimas());
            this.ZaltelinControls.Add("Producto", new Zaltelin.Pages.usrProductos());
            this.ZaltelinControls.Add("OperacionesStock", new Zaltelin.Pages.usrOperacionesStock());
            this.ZaltelinControls.Add("IngresosEgresos", new Zaltelin.Pages.usrIngresosEgresos());
            this.ZaltelinControls.Add("Stock", new Zaltelin.Pages.usrStock());
            this.ZaltelinControls.Add("OperacionesUnificado", new Zaltelin.Pages.usrOperacionesUnificado());
            this.ZaltelinControls.Add("OperacionesTareas", new Zaltelin.Pages.usrOperacionesTareas());
            this.ZaltelinControls.Add("Inventario", new Zaltelin.Pages.usrInventario());
            this.ZaltelinControls.Add("EgresosStock", new Zaltelin.Pages.usrEgresosStock());
            this.ZaltelinControls.Add("QueryIA", new Zaltelin.Pages.usrQueryIA());
            this.ZaltelinControls.Add("PedidosPendientes", new Zaltelin.Pages.usrPedidosPendientes());
            this.ZaltelinControls.Add("ABMClientes", new Zaltelin.Pages.usrClientes());
            this.ZaltelinControls.Add("ReservasWeb", new Zaltelin.Pages.usrReservasWeb());
            this.ZaltelinControls.Add("ReservasTarea", new Zaltelin.Pages.usrReservasTarea());
            this.ZaltelinControls.Add("TipoOperaciones", new Zaltelin.Pages.usrTipoOperaciones());
            this.ZaltelinControls.Add("Depositos", new Zaltelin.Pages.usrDepositos());
            this.ZaltelinControls.Add("PuntoVenta", new Zaltelin.Pages.usrPuntoVenta());
            this.ZaltelinControls.Add("MateriasPrimas2Producto", new Zaltelin.Pages.usrMateriasPrimas2Producto());
            this.ZaltelinControls.Add("ReporteConsumibles", new Zaltelin.Pages.usrConsumibles());
            this.ZaltelinControls.Add("MovimientosDiarios", new Zaltelin.Pages.usrMovimientosDiarios());
            this.ZaltelinControls.Add("Notas", new Zaltelin.Pages.usrNotas());
            this.ZaltelinControls.Add("Estatistica", new Zaltelin.Pages.usrEstadisticas());

            // Every page is attached to the form now, and OnShown detaches it again, so each page
            // goes through one layout pass before it is first opened.
            this.PreloadControls();
        }

        private void PreloadControls()
        {
            // Places each page at a fixed spot while it is attached for preloading.
            // UpdateUserControlPosition sets its real bounds when the page is opened.
            foreach (KeyValuePair<string, UserControl> pair in this.ZaltelinControls)
            {
                this.Controls.Add(pair.Value);
                pair.Value.Location = new Point(120, 180);
            }
        }

        private void PrepareTitleBar()
        {
            // Custom title bar element that is drawn inside the panorama in place of the native
            // one. Its fill is hidden so the background shows through, and its height is capped at
            // 30.
            this.titleBar = new RadTitleBarElement();
            this.titleBar.FillPrimitive.Visibility = ElementVisibility.Hidden;
            this.titleBar.MaxSize = new Size(0, 30);
            this.titleBar.Children[1].Visibility = ElementVisibility.Hidden;

            // The close button group is shifted 10 pixels up. The fills of all three buttons are
            // collapsed, and each button is flagged as form-active so it keeps that look whatever
            // the focus.
            this.titleBar.CloseButton.Parent.PositionOffset = new SizeF(0, -10);
            this.titleBar.CloseButton.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            this.titleBar.MinimizeButton.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            this.titleBar.MaximizeButton.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            this.titleBar.CloseButton.SetValue(RadFormElement.IsFormActiveProperty, true);
            this.titleBar.MinimizeButton.SetValue(RadFormElement.IsFormActiveProperty, true);
            this.titleBar.MaximizeButton.SetValue(RadFormElement.IsFormActiveProperty, true);
            this.titleBar.Close += new TitleBarSystemEventHandler(this.titleBar_Close);
            this.titleBar.Minimize += new TitleBarSystemEventHandler(this.titleBar_Minimize);
            this.titleBar.MaximizeRestore += new TitleBarSystemEventHandler(this.titleBar_MaximizeRestore);
            // The native title bar is collapsed, so dragging the window is handled through the
            // panorama's pan gesture, checked against this element's bounds.
            this.radPanorama1.PanoramaElement.PanGesture += new PanGestureEventHandler(this.radPanorama1_PanGesture);
            this.radPanorama1.PanoramaElement.Children.Add(this.titleBar);
        }

        protected override void OnShown(EventArgs e)
        {
            // Runs the resize logic once, before any page is detached, so the background size is
            // right on the first paint.
            this.radPanorama1_SizeChanged(this, EventArgs.Empty);
            foreach (KeyValuePair<string, UserControl> pair in this.ZaltelinControls)
            {
                // Forces layout on each preloaded page and then removes it from the form. Pages
                // come back only through OnUserControlOpened.
                pair.Value.PerformLayout();

                this.Controls.Remove(pair.Value);
            }

            base.OnShown(e);
        }

        private void PrepareHeader()
        {
            StackLayoutElement headerStackLayout = new StackLayoutElement();
            headerStackLayout.Orientation = Orientation.Horizontal;
            // Puts the header 35 pixels down, under the custom title bar. The header passes mouse
            // input to its parent, so a pan that starts on it still reaches the panorama.
            headerStackLayout.Margin = new Padding(0, 35, 0, 0);
            headerStackLayout.NotifyParentOnMouseInput = true;
            headerStackLayout.ShouldHandleMouseInput = false;
            headerStackLayout.StretchHorizontally = false;
            headerStackLayout.ForeColor = Color.Transparent;

            this.backButton = new RadButtonElement();
            this.backButton.StretchHorizontally = false;
            this.backButton.Image = new Bitmap(Zaltelin.Properties.Resources.back);
            this.backButton.Margin = new Padding(40, 0, 28, 0);
            this.backButton.Click += new EventHandler(backButton_Click);
            // The back button stays hidden while the tile menu shows. LoadUserControl shows it and
            // LeaveUserControl hides it again.
            this.backButton.Visibility = ElementVisibility.Hidden;
            this.backButton.ShowBorder = false;
            this.backButton.ButtonFillElement.BackColor = Color.Transparent;
            this.backButton.ButtonFillElement.ForeColor = Color.Transparent;
            this.backButton.MouseHover += backButton_MouseHover;
            this.backButton.MouseLeave += backButton_MouseLeave;
             

            headerStackLayout.Children.Add(this.backButton);

            this.headerLabel = new LightVisualElement();
            this.headerLabel.Text = "Zaltelin";
            this.headerLabel.Font = new Font("Segoe UI Light", 40, GraphicsUnit.Point);
            this.headerLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.headerLabel.ForeColor = Color.White;
            this.headerLabel.TextAlignment = ContentAlignment.MiddleLeft;
            // Caps the title at 630 by 110 pixels, so a long section title passed from a tile
            // handler is cut short rather than pushing the layout wider.
            this.headerLabel.MaxSize = new Size(630, 110);
            this.headerLabel.NotifyParentOnMouseInput = true;
            this.headerLabel.ShouldHandleMouseInput = false;
            this.headerLabel.StretchHorizontally = false;

            headerStackLayout.Children.Add(this.headerLabel);

            this.radPanorama1.PanoramaElement.Children.Add(headerStackLayout);
        }

        private void backButton_MouseHover(object sender, EventArgs e)
        {
            // Puts in a fresh copy of the back resource and disposes the image it replaces, so
            // each swap releases the old bitmap.
            Image anterior = this.backButton.Image;
            using (Bitmap back = Zaltelin.Properties.Resources.back) this.backButton.Image = new Bitmap(back);
            anterior.Dispose();
        }

        private void backButton_MouseLeave(object sender, EventArgs e)
        {
            // Same swap as the hover handler: a new copy of the back resource replaces the current
            // image, which is then disposed.
            Image anterior = this.backButton.Image;
            using (Bitmap back = Zaltelin.Properties.Resources.back) this.backButton.Image = new Bitmap(back);
            anterior.Dispose();
        }

        private void radPanorama1_PanGesture(object sender, PanGestureEventArgs e)
        {
            // A drag moves the window only when its first point falls inside the custom title bar.
            // A pan that starts anywhere else stays a normal panorama scroll for the whole
            // gesture.
            if (e.IsBegin)
            {
                if (this.titleBar.ControlBoundingRectangle.Contains(e.Location))
                {
                    this.isFormMoving = true;
                }
            }

            if (this.isFormMoving)
            {
                // Adds the gesture's offset to the window position. For example, with the window
                // at (100, 50) and an offset of (15, -4), it moves to (115, 46).
                this.Location = new Point(this.Location.X + e.Offset.Width, this.Location.Y + e.Offset.Height);
            }
            else
            {
                // Marking the event unhandled lets the panorama go on with its own scrolling for
                // this gesture.
                e.Handled = false;
            }

            if (e.IsEnd)
            {
                this.isFormMoving = false;
            }
        }

        private void radPanorama1_SizeChanged(object sender, EventArgs e)
        {
            // Makes the background a quarter of the scroll range wider than the view, and never
            // less than 1 pixel wider. For example, with a maximum of 2000 and a width of 1234,
            // the offset is 766 / 4 = 191, giving a 1425 by 768 image. A maximum below the width
            // gives a negative value, which is clamped to 1.
            int offset = Math.Max((this.radPanorama1.PanoramaElement.ScrollBar.Maximum - this.radPanorama1.Width) / 4, 1);
            int virtualWidth = this.radPanorama1.Width + offset;
            this.radPanorama1.PanelImageSize = new Size(virtualWidth, 768);

            this.radPanorama1.PanoramaElement.UpdateViewOnScroll();
            // Keeps an open section sized to the new window. When no section is open this does
            // nothing.
            this.UpdateUserControlPosition();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            this.UnLoadUserControl();
        }

        private void titleBar_MaximizeRestore(object sender, EventArgs args)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void titleBar_Minimize(object sender, EventArgs args)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void titleBar_Close(object sender, EventArgs args)
        {
            // Ends the whole application, not just this form.
            System.Windows.Forms.Application.Exit();
        }

        private void LoadUserControl(string controlName, RadTileElement tile)
        {
            // Ignores clicks while a section is open or is still sliding closed. currentControl is
            // cleared only in OnUserControlClosed, so a click during the closing animation is
            // dropped too.
            if (this.currentControl != string.Empty)
            {
                return;
            }

            this.currentControl = controlName;
            // Only the tile's Text is used. The handlers build a throwaway tile just to carry the
            // header title.
            this.headerLabel.Text = tile.Text;
            this.backButton.Visibility = ElementVisibility.Visible;
            this.backButton.BackColor = Color.Transparent;
            // Sets the panel off-screen to the left before making it visible, so it does not flash
            // in its final place before the slide starts.
            this.ZaltelinPage.PositionOffset = new SizeF(-this.radPanorama1.Width, 0);
            this.ZaltelinPage.Visibility = ElementVisibility.Visible;
            // Animates the panel's offset from minus the panorama width to zero. The frame count
            // is 8000 divided by the form width, with 10 ms between frames, so a wider window
            // slides in fewer frames. For example, a 1250-pixel form gives 6 frames, about 60 ms.
            AnimatedPropertySetting animatedProperty = new AnimatedPropertySetting(
                            RadElement.PositionOffsetProperty,
                            new SizeF(-this.radPanorama1.Width, 0),
                            SizeF.Empty,
                            (int)(8000d / this.Width),
                            10);
            // The section control is attached only when the slide ends. Until then the panel is
            // shown empty.
            animatedProperty.AnimationFinished += this.OnUserControlOpened;
            animatedProperty.ApplyValue(this.ZaltelinPage);
        }

        private void UnLoadUserControl()
        {
            try
            {
                // With no section open, GetCurrentUserControl returns null and that null goes to
                // LeaveUserControl. Any exception is caught, and the method then returns with
                // nothing done.
                this.LeaveUserControl(this.GetCurrentUserControl());
            }
            catch (Exception)
            {
                return;
            }
        }

        private void LeaveUserControl(UserControl ctrl)
        {
            // The section control is removed before the slide starts, so it does not stay on top
            // of the panel while the panel moves out.
            this.Controls.Remove(ctrl);
            this.backButton.Visibility = ElementVisibility.Hidden;
            this.headerLabel.Text = "Zaltelin";
            this.ZaltelinPage.PositionOffset = new SizeF(-this.radPanorama1.Width, 0);
            this.ZaltelinPage.Visibility = ElementVisibility.Visible;
            // Reverses the opening slide, from zero to minus the panorama width, with the same
            // frame count and interval as LoadUserControl.
            AnimatedPropertySetting animatedProperty = new AnimatedPropertySetting(
                            RadElement.PositionOffsetProperty,
                            SizeF.Empty,
                            new SizeF(-this.radPanorama1.Width, 0),
                            (int)(8000d / this.Width),
                            10);
            animatedProperty.AnimationFinished += this.OnUserControlClosed;
            animatedProperty.ApplyValue(this.ZaltelinPage);
        }

        private void OnUserControlOpened(object sender, AnimationStatusEventArgs e)
        {
            UserControl ctrl = this.GetCurrentUserControl();

            if (ctrl != null)
            {
                // The control is added to the form's own Controls, not to the panorama element
                // tree, and is brought to the front so it draws over the panorama.
                this.Controls.Add(ctrl);
                ctrl.BringToFront();
                this.UpdateUserControlPosition();

                // Pages that implement IPreparable are prepared on each open, after they have been
                // placed. Other pages just keep their earlier state.
                IPreparable work = ctrl as IPreparable;
                if (work != null)
                {
                    work.PrepararControl();
                }
            }
        }

        private void OnUserControlClosed(object sender, AnimationStatusEventArgs e)
        {
            AnimatedPropertySetting animatedProperty = (AnimatedPropertySetting)sender;
            // Unhooks this handler from the finished animation. The panel is then collapsed and
            // the open key is cleared, which lets LoadUserControl accept a new tile.
            animatedProperty.AnimationFinished -= OnUserControlClosed;
            this.ZaltelinPage.Visibility = ElementVisibility.Collapsed;

            this.currentControl = string.Empty;
        }

        private void UpdateUserControlPosition()
        {
            UserControl ctrl = this.GetCurrentUserControl();
            if (ctrl != null)
            {
                // Fits the control inside the panel: 20 pixels from the left, 10 below the panel's
                // top, 25 narrower than the form and 20 shorter than the space below the panel.
                // For example, in a 1234 by 838 form with the panel at y = 140, the bounds are
                // (20, 150) and 1209 by 678.
                ctrl.Bounds = new Rectangle(new Point(20, this.ZaltelinPage.ControlBoundingRectangle.Y + 10), new Size(this.Width - 25, this.Height - this.ZaltelinPage.ControlBoundingRectangle.Y - 20));
            }
        }

        private UserControl GetCurrentUserControl()
        {
            // Returns null when no section is open or when the key is not in the dictionary.
            // Callers check for null before using the result.
            if (currentControl != "" && this.ZaltelinControls.ContainsKey(currentControl))
            {
                return this.ZaltelinControls[currentControl];
            }

            return null;
        }

        protected override FormControlBehavior InitializeFormBehavior()
        {
            // Hands the form's behavior to MyFormBehavior, with true as its second argument.
            return new MyFormBehavior(this, true);
        }

        private void tileTalles_Click(object sender, EventArgs e)
        {
            // Sections that check the administrator flag show an error box to other users, and
            // nothing else changes.
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Talles Productos";
                this.LoadUserControl("Talles", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileColeres_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Colores Productos";
                this.LoadUserControl("Colores", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileProductos_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Productos";
                this.LoadUserControl("Producto", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileCategorias_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Categorias Productos";
                this.LoadUserControl("Categorias", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileMateriasPrimas_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Materias Primas";
                this.LoadUserControl("MateriasPrimas", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileOperaciones_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Operaciones de Stock";
                this.LoadUserControl("OperacionesStock", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileIngresosEgresos_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Ingresos / Egresos";
            this.LoadUserControl("IngresosEgresos", tile);
        }

        private void tileStockConsolidado_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Stock Consolidado";
            this.LoadUserControl("Stock", tile);
        }

        private void tileOperacionesUnificado_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Operaciones Unificado";
                this.LoadUserControl("OperacionesUnificado", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileEgresosStock_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Egresos Stock";
                this.LoadUserControl("EgresosStock", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileInventario_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Inventario Ubicación";
                this.LoadUserControl("Inventario", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileQueryIA_Click(object sender, EventArgs e)
        {
            // Reads the IA column of the logged-in user's row in the Usuarios table. Only the
            // value 1 lets the user go further.
            int habilitado = Convert.ToInt32(rdn.GenericQuery(frmLogin.strConnBI, "SELECT IA FROM [Usuarios] WHERE [IdUsuario] = " + Configuration.IdUsuario.ToString()).Rows[0]["IA"]);
            if (habilitado == 1)
            {
                // When the token check is on, two counts are read from LogsIA for rows whose date
                // is today's server date: how many rows there are, and the sum of their Tokens. A
                // missing sum, as on a day with no rows, counts as 0.
                if (Configuration.ValidaToken) // Si se valida, estoy tomando en cuenta el limite de consultas // Si no se valida, no se toma en cuenta limite de consultas.
                {
                    DataTable dataUsos = rdn.GenericQuery(Configuration.strConn, "SELECT COUNT(*) as Usos FROM [LogsIA] WHERE CONVERT(date, Fecha) = CONVERT(date, GETDATE());");
                    DataTable dataTokens = rdn.GenericQuery(Configuration.strConn, "SELECT SUM(Tokens) as Tokens FROM [LogsIA] WHERE CONVERT(date, Fecha) = CONVERT(date, GETDATE());");

                    if (dataUsos != null && dataUsos.Rows.Count > 0 && dataTokens != null && dataTokens.Rows.Count > 0)
                    {
                        object value = dataUsos.Rows[0]["Usos"];
                        int usos = value != DBNull.Value ? Convert.ToInt32(value) : 0;
                        object valueTokens = dataTokens.Rows[0]["Tokens"];
                        int tokens = valueTokens != DBNull.Value ? Convert.ToInt32(valueTokens) : 0;

                        // Opens the section while today's count is at most 50 and the token sum is
                        // below 30000. For example, 50 rows and 29999 tokens open it, but 51 rows,
                        // or 30000 tokens, show the limit message with both numbers.
                        if (usos <= 50 && tokens < 30000)
                        {
                            RadTileElement tile = new RadTileElement();
                            tile.Text = "Consultas con IA";
                            this.LoadUserControl("QueryIA", tile);
                        }
                        else
                        {
                            RadMessageBox.Show($"Ha superado el límite de consultas diarias ({usos}) o la cantidad de tokens ({tokens}) permitidos por día.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
                else
                {
                    // With the token check off, a user who has the IA flag opens the section with
                    // no daily limit.
                    RadTileElement tile = new RadTileElement();
                    tile.Text = "Consultas con IA";
                    this.LoadUserControl("QueryIA", tile);
                }
            }
            else
            {
                RadMessageBox.Show($"Debe tener permisos para acceder a consultas con IA.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tilePedidosPendientes_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Pedidos pendientes";
            this.LoadUserControl("PedidosPendientes", tile);
        }

        private void tileClientes_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "ABM Clientes";
            this.LoadUserControl("ABMClientes", tile);
        }

        private void tileReservasWeb_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Reservas Web";
            this.LoadUserControl("ReservasWeb", tile);
        }

        private void tileReservaTarea_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Reservas Tareas / Curvas";
            this.LoadUserControl("ReservasTarea", tile);
        }

        private void tileOperacionesTareas_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Operaciones tareas/curvas";
                this.LoadUserControl("OperacionesTareas", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void radTipoOperaciones_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Tipo Operaciones";
            this.LoadUserControl("TipoOperaciones", tile);
        }

        private void tileDepositos_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Puntos de Almacenaje";
                this.LoadUserControl("Depositos", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tilePuntosVenta_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Puntos de Venta";
                this.LoadUserControl("PuntoVenta", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileMovimientosDiarios_Click(object sender, EventArgs e)
        {
            if (Models.Configuration.EsAdministrador)
            {
                RadTileElement tile = new RadTileElement();
                tile.Text = "Movimientos diarios";
                this.LoadUserControl("MovimientosDiarios", tile);
            }
            else
            {
                RadMessageBox.Show("Debe tener permisos de administrador para acceder a esta opción.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void tileMateriasPrimas2Producto_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Materias Primas/Producto";
            this.LoadUserControl("MateriasPrimas2Producto", tile);
        }

        private void tileConsumibles_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Reporte Consumibles";
            this.LoadUserControl("ReporteConsumibles", tile);
        }

        private void tileAnyDesk_Click(object sender, EventArgs e)
        {
            // Opens the download page in the default browser and leaves the current view as it is.
            // Mono's shell execute opens no addresses, so there xdg-open does it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Opens the download page for the remote-support app. Nothing about the open
                // section or the tile menu changes.
                Process.Start("xdg-open", "https://anydesk.com/es/downloads/windows");
            }
            else
            {
                Process.Start("https://anydesk.com/es/downloads/windows");
            }
        }

        private void tileNotas_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Notas Stockeadas";
            this.LoadUserControl("Notas", tile);
        }

        private void tileEstadistica_Click(object sender, EventArgs e)
        {
            RadTileElement tile = new RadTileElement();
            tile.Text = "Estatística";
            // The key passed here must match the entry added for the statistics page in
            // PreparePage.
            this.LoadUserControl("Estatistica", tile);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when it exists, then lets the base form
            // dispose the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the panorama with four tile groups, placed in the order 1, 3, 2, 4. Tiles sit in
        /// a grid of 155-pixel cells and are placed by their Row, Column and ColSpan values. Each
        /// tile's Click is wired here to its handler. The form is 1234 by 838, opens centred on
        /// screen, and uses the Material theme while the panorama uses TelerikMetroBlue.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.radPanorama1 = new Telerik.WinControls.UI.RadPanorama();
            this.tileGroupElement1 = new Telerik.WinControls.UI.TileGroupElement();
            this.tileOperaciones = new Telerik.WinControls.UI.RadTileElement();
            this.tileInventario = new Telerik.WinControls.UI.RadTileElement();
            this.tileStockConsolidado = new Telerik.WinControls.UI.RadTileElement();
            this.tileOperacionesUnificado = new Telerik.WinControls.UI.RadTileElement();
            this.tileIngresosEgresos = new Telerik.WinControls.UI.RadTileElement();
            this.tileEgresosStock = new Telerik.WinControls.UI.RadTileElement();
            this.tilePedidosPendientes = new Telerik.WinControls.UI.RadTileElement();
            this.tileReservasWeb = new Telerik.WinControls.UI.RadTileElement();
            this.tileOperacionesTareas = new Telerik.WinControls.UI.RadTileElement();
            this.tileReservaTarea = new Telerik.WinControls.UI.RadTileElement();
            this.tileMovimientosDiarios = new Telerik.WinControls.UI.RadTileElement();
            this.tileConsumibles = new Telerik.WinControls.UI.RadTileElement();
            this.tileGroupElement3 = new Telerik.WinControls.UI.TileGroupElement();
            this.tileCategorias = new Telerik.WinControls.UI.RadTileElement();
            this.tileProductos = new Telerik.WinControls.UI.RadTileElement();
            this.tileColeres = new Telerik.WinControls.UI.RadTileElement();
            this.tileTalles = new Telerik.WinControls.UI.RadTileElement();
            this.tileDepositos = new Telerik.WinControls.UI.RadTileElement();
            this.radTipoOperaciones = new Telerik.WinControls.UI.RadTileElement();
            this.tilePuntosVenta = new Telerik.WinControls.UI.RadTileElement();
            this.tileMateriasPrimas = new Telerik.WinControls.UI.RadTileElement();
            this.tileClientes = new Telerik.WinControls.UI.RadTileElement();
            this.tileMateriasPrimas2Producto = new Telerik.WinControls.UI.RadTileElement();
            this.tileGroupElement2 = new Telerik.WinControls.UI.TileGroupElement();
            this.tileQueryIA = new Telerik.WinControls.UI.RadTileElement();
            this.tileEstadistica = new Telerik.WinControls.UI.RadTileElement();
            this.tileNotas = new Telerik.WinControls.UI.RadTileElement();
            this.tileGroupElement4 = new Telerik.WinControls.UI.TileGroupElement();
            this.tileAnyDesk = new Telerik.WinControls.UI.RadTileElement();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.telerikMetroBlueTheme1 = new Telerik.WinControls.Themes.TelerikMetroBlueTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanorama1
            // 
            this.radPanorama1.AllowDragDrop = false;
            this.radPanorama1.BackColor = System.Drawing.Color.Transparent;
            this.radPanorama1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanorama1.Groups.AddRange(new Telerik.WinControls.RadItem[] {
            this.tileGroupElement1,
            this.tileGroupElement3,
            this.tileGroupElement2,
            this.tileGroupElement4});
            this.radPanorama1.Location = new System.Drawing.Point(0, 0);
            this.radPanorama1.Name = "radPanorama1";
            this.radPanorama1.RowsCount = 4;
            this.radPanorama1.ShowGroups = true;
            this.radPanorama1.Size = new System.Drawing.Size(1234, 838);
            this.radPanorama1.TabIndex = 0;
            this.radPanorama1.ThemeName = "TelerikMetroBlue";
            ((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage")));
            ((Telerik.WinControls.UI.RadPanoramaElement)(this.radPanorama1.GetChildAt(0))).BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ((Telerik.WinControls.Primitives.ImagePrimitive)(this.radPanorama1.GetChildAt(0).GetChildAt(0).GetChildAt(4).GetChildAt(2))).Image = null;
            ((Telerik.WinControls.Primitives.ImagePrimitive)(this.radPanorama1.GetChildAt(0).GetChildAt(1))).Image = null;
            // 
            // tileGroupElement1
            // 
            this.tileGroupElement1.AutoSize = true;
            this.tileGroupElement1.CellSize = new System.Drawing.Size(155, 155);
            this.tileGroupElement1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tileGroupElement1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tileOperaciones,
            this.tileInventario,
            this.tileStockConsolidado,
            this.tileOperacionesUnificado,
            this.tileIngresosEgresos,
            this.tilePedidosPendientes,
            this.tileReservasWeb,
            this.tileOperacionesTareas,
            this.tileReservaTarea,
            this.tileMovimientosDiarios,
            this.tileConsumibles,
            this.tileEgresosStock});
            this.tileGroupElement1.Margin = new System.Windows.Forms.Padding(120, 130, 65, 0);
            this.tileGroupElement1.Name = "tileGroupElement1";
            this.tileGroupElement1.Padding = new System.Windows.Forms.Padding(8);
            this.tileGroupElement1.RowsCount = 4;
            this.tileGroupElement1.Text = "Operaciones";
            // 
            // tileOperaciones
            // 
            this.tileOperaciones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(95)))), ((int)(((byte)(202)))));
            this.tileOperaciones.ColSpan = 2;
            this.tileOperaciones.Column = 1;
            this.tileOperaciones.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(168)))), ((int)(((byte)(218)))));
            this.tileOperaciones.Image = ((System.Drawing.Image)(resources.GetObject("tileOperaciones.Image")));
            this.tileOperaciones.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileOperaciones.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileOperaciones.Name = "tileOperaciones";
            this.tileOperaciones.Padding = new System.Windows.Forms.Padding(8);
            this.tileOperaciones.Text = "<html>Operaciones de<br>Stock";
            this.tileOperaciones.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileOperaciones.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileOperaciones.Click += new System.EventHandler(this.tileOperaciones_Click);
            // 
            // tileInventario
            // 
            this.tileInventario.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(129)))), ((int)(((byte)(0)))));
            this.tileInventario.Image = ((System.Drawing.Image)(resources.GetObject("tileInventario.Image")));
            this.tileInventario.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileInventario.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileInventario.Name = "tileInventario";
            this.tileInventario.Padding = new System.Windows.Forms.Padding(8);
            this.tileInventario.Row = 1;
            this.tileInventario.Text = "<html>Inventario<br>Ubicación";
            this.tileInventario.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileInventario.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileInventario.Click += new System.EventHandler(this.tileInventario_Click);
            // 
            // tileStockConsolidado
            // 
            this.tileStockConsolidado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(63)))), ((int)(((byte)(10)))));
            this.tileStockConsolidado.Column = 1;
            this.tileStockConsolidado.Image = ((System.Drawing.Image)(resources.GetObject("tileStockConsolidado.Image")));
            this.tileStockConsolidado.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileStockConsolidado.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileStockConsolidado.Name = "tileStockConsolidado";
            this.tileStockConsolidado.Padding = new System.Windows.Forms.Padding(8);
            this.tileStockConsolidado.Row = 1;
            this.tileStockConsolidado.Text = "<HTML>Stock<br>Consolidado";
            this.tileStockConsolidado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileStockConsolidado.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileStockConsolidado.Click += new System.EventHandler(this.tileStockConsolidado_Click);
            // 
            // tileOperacionesUnificado
            // 
            this.tileOperacionesUnificado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(197)))), ((int)(((byte)(4)))));
            this.tileOperacionesUnificado.Image = ((System.Drawing.Image)(resources.GetObject("tileOperacionesUnificado.Image")));
            this.tileOperacionesUnificado.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileOperacionesUnificado.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileOperacionesUnificado.Name = "tileOperacionesUnificado";
            this.tileOperacionesUnificado.Padding = new System.Windows.Forms.Padding(8);
            this.tileOperacionesUnificado.Row = 3;
            this.tileOperacionesUnificado.Text = "<HTML>Operaciones<br>de Stock";
            this.tileOperacionesUnificado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileOperacionesUnificado.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileOperacionesUnificado.Click += new System.EventHandler(this.tileOperacionesUnificado_Click);
            // 
            // tileIngresosEgresos
            // 
            this.tileIngresosEgresos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tileIngresosEgresos.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.tileIngresosEgresos.Image = ((System.Drawing.Image)(resources.GetObject("tileIngresosEgresos.Image")));
            this.tileIngresosEgresos.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileIngresosEgresos.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileIngresosEgresos.Name = "tileIngresosEgresos";
            this.tileIngresosEgresos.Padding = new System.Windows.Forms.Padding(8);
            this.tileIngresosEgresos.Text = "<html>Ingresos<br>Egresos";
            this.tileIngresosEgresos.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileIngresosEgresos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileIngresosEgresos.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.tileIngresosEgresos.UseCompatibleTextRendering = false;
            this.tileIngresosEgresos.Click += new System.EventHandler(this.tileIngresosEgresos_Click);
            // 
            // tileEgresosStock
            // 
            this.tileEgresosStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tileEgresosStock.Column = 3;
            this.tileEgresosStock.Name = "tileEgresosStock";
            this.tileEgresosStock.Padding = new System.Windows.Forms.Padding(8);
            this.tileEgresosStock.Text = "<html>Egresos<br>Stock";
            this.tileEgresosStock.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileEgresosStock.Click += new System.EventHandler(this.tileEgresosStock_Click);
            // 
            // tilePedidosPendientes
            // 
            this.tilePedidosPendientes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(82)))), ((int)(((byte)(197)))));
            this.tilePedidosPendientes.Image = ((System.Drawing.Image)(resources.GetObject("tilePedidosPendientes.Image")));
            this.tilePedidosPendientes.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tilePedidosPendientes.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tilePedidosPendientes.Name = "tilePedidosPendientes";
            this.tilePedidosPendientes.Padding = new System.Windows.Forms.Padding(8);
            this.tilePedidosPendientes.Row = 2;
            this.tilePedidosPendientes.Text = "<html>Pedidos<br>Pendientes";
            this.tilePedidosPendientes.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tilePedidosPendientes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tilePedidosPendientes.Click += new System.EventHandler(this.tilePedidosPendientes_Click);
            // 
            // tileReservasWeb
            // 
            this.tileReservasWeb.BackColor = System.Drawing.Color.Indigo;
            this.tileReservasWeb.Column = 1;
            this.tileReservasWeb.Image = ((System.Drawing.Image)(resources.GetObject("tileReservasWeb.Image")));
            this.tileReservasWeb.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileReservasWeb.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileReservasWeb.Name = "tileReservasWeb";
            this.tileReservasWeb.Padding = new System.Windows.Forms.Padding(8);
            this.tileReservasWeb.Row = 2;
            this.tileReservasWeb.Text = "<html>Reservas<br>Web";
            this.tileReservasWeb.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileReservasWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileReservasWeb.Click += new System.EventHandler(this.tileReservasWeb_Click);
            // 
            // tileOperacionesTareas
            // 
            this.tileOperacionesTareas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(173)))), ((int)(((byte)(46)))));
            this.tileOperacionesTareas.Column = 1;
            this.tileOperacionesTareas.Image = ((System.Drawing.Image)(resources.GetObject("tileOperacionesTareas.Image")));
            this.tileOperacionesTareas.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileOperacionesTareas.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileOperacionesTareas.Name = "tileOperacionesTareas";
            this.tileOperacionesTareas.Padding = new System.Windows.Forms.Padding(8);
            this.tileOperacionesTareas.Row = 3;
            this.tileOperacionesTareas.Text = "<html>Operaciones<br>Tareas/Curvas";
            this.tileOperacionesTareas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileOperacionesTareas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileOperacionesTareas.Click += new System.EventHandler(this.tileOperacionesTareas_Click);
            // 
            // tileReservaTarea
            // 
            this.tileReservaTarea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(56)))), ((int)(((byte)(75)))));
            this.tileReservaTarea.Column = 2;
            this.tileReservaTarea.Image = ((System.Drawing.Image)(resources.GetObject("tileReservaTarea.Image")));
            this.tileReservaTarea.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileReservaTarea.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileReservaTarea.Name = "tileReservaTarea";
            this.tileReservaTarea.Padding = new System.Windows.Forms.Padding(8);
            this.tileReservaTarea.Row = 2;
            this.tileReservaTarea.Text = "<html>Reservas<br>Tareas";
            this.tileReservaTarea.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileReservaTarea.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileReservaTarea.Click += new System.EventHandler(this.tileReservaTarea_Click);
            // 
            // tileMovimientosDiarios
            // 
            this.tileMovimientosDiarios.BackColor = System.Drawing.Color.DimGray;
            this.tileMovimientosDiarios.Column = 2;
            this.tileMovimientosDiarios.Image = ((System.Drawing.Image)(resources.GetObject("tileMovimientosDiarios.Image")));
            this.tileMovimientosDiarios.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileMovimientosDiarios.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileMovimientosDiarios.Name = "tileMovimientosDiarios";
            this.tileMovimientosDiarios.Padding = new System.Windows.Forms.Padding(8);
            this.tileMovimientosDiarios.Row = 3;
            this.tileMovimientosDiarios.Text = "<html>Movimientos<br>diarios";
            this.tileMovimientosDiarios.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileMovimientosDiarios.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileMovimientosDiarios.Click += new System.EventHandler(this.tileMovimientosDiarios_Click);
            // 
            // tileConsumibles
            // 
            this.tileConsumibles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(92)))), ((int)(((byte)(114)))));
            this.tileConsumibles.Column = 2;
            this.tileConsumibles.Image = ((System.Drawing.Image)(resources.GetObject("tileConsumibles.Image")));
            this.tileConsumibles.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileConsumibles.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileConsumibles.Name = "tileConsumibles";
            this.tileConsumibles.Padding = new System.Windows.Forms.Padding(8);
            this.tileConsumibles.Row = 1;
            this.tileConsumibles.Text = "<html>Reporte<br>Consumibles";
            this.tileConsumibles.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileConsumibles.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileConsumibles.Click += new System.EventHandler(this.tileConsumibles_Click);
            // 
            // tileGroupElement3
            // 
            this.tileGroupElement3.AutoSize = true;
            this.tileGroupElement3.CellSize = new System.Drawing.Size(155, 155);
            this.tileGroupElement3.ForeColor = System.Drawing.Color.White;
            this.tileGroupElement3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tileCategorias,
            this.tileProductos,
            this.tileColeres,
            this.tileTalles,
            this.tileDepositos,
            this.radTipoOperaciones,
            this.tilePuntosVenta,
            this.tileMateriasPrimas,
            this.tileClientes,
            this.tileMateriasPrimas2Producto});
            this.tileGroupElement3.Margin = new System.Windows.Forms.Padding(0, 130, 65, 0);
            this.tileGroupElement3.Name = "tileGroupElement3";
            this.tileGroupElement3.RowsCount = 3;
            this.tileGroupElement3.StretchHorizontally = true;
            this.tileGroupElement3.StretchVertically = true;
            this.tileGroupElement3.Text = "Carga de datos";
            // 
            // tileCategorias
            // 
            this.tileCategorias.AutoSize = false;
            this.tileCategorias.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(63)))), ((int)(((byte)(10)))));
            this.tileCategorias.Bounds = new System.Drawing.Rectangle(0, 0, 145, 145);
            this.tileCategorias.Column = 2;
            this.tileCategorias.Image = ((System.Drawing.Image)(resources.GetObject("tileCategorias.Image")));
            this.tileCategorias.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileCategorias.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileCategorias.Name = "tileCategorias";
            this.tileCategorias.Padding = new System.Windows.Forms.Padding(8);
            this.tileCategorias.Text = "<html>Categorías<br>Productos";
            this.tileCategorias.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileCategorias.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileCategorias.Click += new System.EventHandler(this.tileCategorias_Click);
            // 
            // tileProductos
            // 
            this.tileProductos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(67)))), ((int)(((byte)(129)))));
            this.tileProductos.ColSpan = 2;
            this.tileProductos.Image = ((System.Drawing.Image)(resources.GetObject("tileProductos.Image")));
            this.tileProductos.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileProductos.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileProductos.Name = "tileProductos";
            this.tileProductos.Padding = new System.Windows.Forms.Padding(8);
            this.tileProductos.Text = "<html>Productos";
            this.tileProductos.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileProductos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileProductos.Click += new System.EventHandler(this.tileProductos_Click);
            // 
            // tileColeres
            // 
            this.tileColeres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(12)))), ((int)(((byte)(151)))));
            this.tileColeres.ClipText = false;
            this.tileColeres.Column = 2;
            this.tileColeres.CustomFont = "None";
            this.tileColeres.Font = new System.Drawing.Font("Segoe UI Light", 16F);
            this.tileColeres.Image = ((System.Drawing.Image)(resources.GetObject("tileColeres.Image")));
            this.tileColeres.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileColeres.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileColeres.Name = "tileColeres";
            this.tileColeres.Padding = new System.Windows.Forms.Padding(8);
            this.tileColeres.Row = 1;
            this.tileColeres.Text = "<html>Colores<br>Productos";
            this.tileColeres.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileColeres.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileColeres.Click += new System.EventHandler(this.tileColeres_Click);
            // 
            // tileTalles
            // 
            this.tileTalles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(162)))), ((int)(((byte)(140)))));
            this.tileTalles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileTalles.Column = 1;
            this.tileTalles.Image = ((System.Drawing.Image)(resources.GetObject("tileTalles.Image")));
            this.tileTalles.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileTalles.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileTalles.Name = "tileTalles";
            this.tileTalles.Padding = new System.Windows.Forms.Padding(8);
            this.tileTalles.Row = 1;
            this.tileTalles.Text = "<html>Talles<br>Productos";
            this.tileTalles.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileTalles.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileTalles.Click += new System.EventHandler(this.tileTalles_Click);
            // 
            // tileDepositos
            // 
            this.tileDepositos.Image = ((System.Drawing.Image)(resources.GetObject("tileDepositos.Image")));
            this.tileDepositos.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileDepositos.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileDepositos.Name = "tileDepositos";
            this.tileDepositos.Padding = new System.Windows.Forms.Padding(8);
            this.tileDepositos.Row = 2;
            this.tileDepositos.Text = "<html>Puntos de<br>Almacenaje";
            this.tileDepositos.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileDepositos.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileDepositos.Click += new System.EventHandler(this.tileDepositos_Click);
            // 
            // radTipoOperaciones
            // 
            this.radTipoOperaciones.BackColor = System.Drawing.Color.YellowGreen;
            this.radTipoOperaciones.Image = ((System.Drawing.Image)(resources.GetObject("radTipoOperaciones.Image")));
            this.radTipoOperaciones.ImageAlignment = System.Drawing.ContentAlignment.TopRight;
            this.radTipoOperaciones.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radTipoOperaciones.Name = "radTipoOperaciones";
            this.radTipoOperaciones.Padding = new System.Windows.Forms.Padding(8);
            this.radTipoOperaciones.Row = 1;
            this.radTipoOperaciones.Text = "<html>Tipos de<br>Operaciones";
            this.radTipoOperaciones.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.radTipoOperaciones.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.radTipoOperaciones.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.radTipoOperaciones.Click += new System.EventHandler(this.radTipoOperaciones_Click);
            // 
            // tilePuntosVenta
            // 
            this.tilePuntosVenta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(39)))), ((int)(((byte)(0)))));
            this.tilePuntosVenta.Column = 1;
            this.tilePuntosVenta.Image = ((System.Drawing.Image)(resources.GetObject("tilePuntosVenta.Image")));
            this.tilePuntosVenta.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tilePuntosVenta.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tilePuntosVenta.Name = "tilePuntosVenta";
            this.tilePuntosVenta.Padding = new System.Windows.Forms.Padding(8);
            this.tilePuntosVenta.Row = 2;
            this.tilePuntosVenta.Text = "<html>Puntos de<br>Venta";
            this.tilePuntosVenta.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tilePuntosVenta.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tilePuntosVenta.Click += new System.EventHandler(this.tilePuntosVenta_Click);
            // 
            // tileMateriasPrimas
            // 
            this.tileMateriasPrimas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(197)))), ((int)(((byte)(124)))));
            this.tileMateriasPrimas.Column = 3;
            this.tileMateriasPrimas.Image = ((System.Drawing.Image)(resources.GetObject("tileMateriasPrimas.Image")));
            this.tileMateriasPrimas.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileMateriasPrimas.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileMateriasPrimas.Name = "tileMateriasPrimas";
            this.tileMateriasPrimas.Padding = new System.Windows.Forms.Padding(8);
            this.tileMateriasPrimas.Text = "<html>Materias<br>Primas";
            this.tileMateriasPrimas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileMateriasPrimas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileMateriasPrimas.Click += new System.EventHandler(this.tileMateriasPrimas_Click);
            // 
            // tileClientes
            // 
            this.tileClientes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.tileClientes.Column = 2;
            this.tileClientes.Image = ((System.Drawing.Image)(resources.GetObject("tileClientes.Image")));
            this.tileClientes.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileClientes.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileClientes.Name = "tileClientes";
            this.tileClientes.Padding = new System.Windows.Forms.Padding(8);
            this.tileClientes.Row = 2;
            this.tileClientes.Text = "<html>ABM<br>Clientes";
            this.tileClientes.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileClientes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileClientes.Click += new System.EventHandler(this.tileClientes_Click);
            // 
            // tileMateriasPrimas2Producto
            // 
            this.tileMateriasPrimas2Producto.BackColor = System.Drawing.Color.Peru;
            this.tileMateriasPrimas2Producto.Column = 3;
            this.tileMateriasPrimas2Producto.Image = null;
            this.tileMateriasPrimas2Producto.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileMateriasPrimas2Producto.Name = "tileMateriasPrimas2Producto";
            this.tileMateriasPrimas2Producto.Padding = new System.Windows.Forms.Padding(8);
            this.tileMateriasPrimas2Producto.Row = 1;
            this.tileMateriasPrimas2Producto.Text = "<html>Materias<br>Primas por<br>Producto";
            this.tileMateriasPrimas2Producto.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileMateriasPrimas2Producto.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileMateriasPrimas2Producto.Click += new System.EventHandler(this.tileMateriasPrimas2Producto_Click);
            // 
            // tileGroupElement2
            // 
            this.tileGroupElement2.BackgroundImage = null;
            this.tileGroupElement2.CellSize = new System.Drawing.Size(155, 155);
            this.tileGroupElement2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tileGroupElement2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tileQueryIA,
            this.tileEstadistica,
            this.tileNotas});
            this.tileGroupElement2.Margin = new System.Windows.Forms.Padding(0, 130, 65, 0);
            this.tileGroupElement2.Name = "tileGroupElement2";
            this.tileGroupElement2.RowsCount = 2;
            this.tileGroupElement2.Text = "Herramientas y Reportes";
            // 
            // tileQueryIA
            // 
            this.tileQueryIA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(176)))), ((int)(((byte)(0)))));
            this.tileQueryIA.ColSpan = 2;
            this.tileQueryIA.Image = ((System.Drawing.Image)(resources.GetObject("tileQueryIA.Image")));
            this.tileQueryIA.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.tileQueryIA.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileQueryIA.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tileQueryIA.Name = "tileQueryIA";
            this.tileQueryIA.Padding = new System.Windows.Forms.Padding(8);
            this.tileQueryIA.Text = "<html>Consultas con IA<br>Experimental";
            this.tileQueryIA.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileQueryIA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileQueryIA.Click += new System.EventHandler(this.tileQueryIA_Click);
            // 
            // tileEstadistica
            // 
            this.tileEstadistica.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(41)))), ((int)(((byte)(188)))));
            this.tileEstadistica.Image = ((System.Drawing.Image)(resources.GetObject("tileEstadistica.Image")));
            this.tileEstadistica.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileEstadistica.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileEstadistica.Name = "tileEstadistica";
            this.tileEstadistica.Padding = new System.Windows.Forms.Padding(8);
            this.tileEstadistica.Row = 1;
            this.tileEstadistica.Text = "<html>Estadistica";
            this.tileEstadistica.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileEstadistica.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileEstadistica.Click += new System.EventHandler(this.tileEstadistica_Click);
            // 
            // tileNotas
            // 
            this.tileNotas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(170)))), ((int)(((byte)(118)))));
            this.tileNotas.Column = 1;
            this.tileNotas.Image = ((System.Drawing.Image)(resources.GetObject("tileNotas.Image")));
            this.tileNotas.ImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.tileNotas.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tileNotas.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(152)))), ((int)(((byte)(74)))));
            this.tileNotas.Name = "tileNotas";
            this.tileNotas.Padding = new System.Windows.Forms.Padding(8);
            this.tileNotas.Row = 1;
            this.tileNotas.Text = "<html>Apuntes<br>Zaltelins";
            this.tileNotas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.tileNotas.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tileNotas.Click += new System.EventHandler(this.tileNotas_Click);
            // 
            // tileGroupElement4
            // 
            this.tileGroupElement4.ForeColor = System.Drawing.Color.White;
            this.tileGroupElement4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tileAnyDesk});
            this.tileGroupElement4.Margin = new System.Windows.Forms.Padding(0, 130, 65, 0);
            this.tileGroupElement4.Name = "tileGroupElement4";
            this.tileGroupElement4.RippleAnimationColor = System.Drawing.Color.White;
            this.tileGroupElement4.Text = "Soporte Técnico";
            // 
            // tileAnyDesk
            // 
            this.tileAnyDesk.AccessibleDescription = "tileContacto";
            this.tileAnyDesk.AccessibleName = "tileContacto";
            this.tileAnyDesk.AutoSize = false;
            this.tileAnyDesk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(68)))), ((int)(((byte)(59)))));
            this.tileAnyDesk.BorderHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tileAnyDesk.Bounds = new System.Drawing.Rectangle(0, 0, 145, 145);
            this.tileAnyDesk.Font = new System.Drawing.Font("Segoe UI Light", 15F);
            this.tileAnyDesk.Image = null;
            this.tileAnyDesk.ImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tileAnyDesk.Name = "tileAnyDesk";
            this.tileAnyDesk.Text = "<html>Descargar<br>App de<br>Soporte<br>Remoto";
            this.tileAnyDesk.Click += new System.EventHandler(this.tileAnyDesk_Click);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 838);
            this.Controls.Add(this.radPanorama1);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stockedo";
            this.ThemeName = "Material";
            ((System.ComponentModel.ISupportInitialize)(this.radPanorama1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
