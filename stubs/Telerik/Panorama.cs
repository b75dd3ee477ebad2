// Stand-in for Telerik UI for WinForms: RadPanorama with tile groups, drawn as real buttons and labels on a scrolling surface.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public enum HorizontalScrollAlignment { Top, Bottom }

    public delegate void PanGestureEventHandler(object sender, PanGestureEventArgs e);
    public class PanGestureEventArgs : EventArgs
    {
        public PanGestureEventArgs(Point location, Size offset, bool begin, bool end) { Location = location; Offset = offset; IsBegin = begin; IsEnd = end; }
        public Point Location { get; }
        public Size Offset { get; }
        public bool IsBegin { get; }
        public bool IsEnd { get; }
        public bool Handled { get; set; } = true;
    }

    public class RadScrollBarElement : LightVisualElement
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Value { get; set; }
    }

    public class RadTileElement : LightVisualElement
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColSpan { get; set; } = 1;
    }

    public class RadLiveTileElement : RadTileElement { }

    public class TileGroupElement : LightVisualElement
    {
        public TileGroupElement() { Items = new RadItemOwnerCollection { Owner = this }; }
        public RadItemOwnerCollection Items { get; }
        public Size CellSize { get; set; } = new Size(150, 150);
        public int RowsCount { get; set; } = 1;
        public bool ShowTitle { get; set; } = true;
    }

    public class RadPanoramaElement : LightVisualElement
    {
        internal RadPanorama Owner;
        public RadPanoramaElement()
        {
            var buttonWithImage = new LightVisualElement();
            buttonWithImage.Children.Add(new LightVisualElement());
            buttonWithImage.Children.Add(new LightVisualElement());
            buttonWithImage.Children.Add(new ImagePrimitive());
            for (int i = 0; i < 4; i++) ScrollBar.Children.Add(new LightVisualElement());
            ScrollBar.Children.Add(buttonWithImage);
            Children.Add(ScrollBar);
            Children.Add(BackgroundImagePrimitive);
        }
        public RadScrollBarElement ScrollBar { get; } = new RadScrollBarElement();
        public ImagePrimitive BackgroundImagePrimitive { get; } = new ImagePrimitive();
        public RadItemOwnerCollection Groups { get; } = new RadItemOwnerCollection();
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        public event PanGestureEventHandler PanGesture;
        internal bool RaisePan(PanGestureEventArgs e) { PanGesture?.Invoke(this, e); return e.Handled; }
        /// <summary>
        /// Does nothing in this stub, while Telerik's element updates its view for the scroll
        /// position.
        /// </summary>
        public void UpdateViewOnScroll() { }
        protected internal override void OnChildrenChanged() { Owner?.Realize(); }
    }

    /// <summary>
    /// This RadPanorama shows its elements as WinForms child controls on an auto-scrolling panel,
    /// which Realize rebuilds, whereas Telerik paints the element tree itself. AllowDragDrop,
    /// RowsCount, CellSize, ScrollBarAlignment, ScrollBarThickness and PanelImageSize are only
    /// stored and change nothing.
    /// </summary>
    public class RadPanorama : RadControl
    {
        readonly Panel surface = new DoubleBufferedPanel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Transparent };
        bool initializing, realizing;
        Point? panLast;

        class DoubleBufferedPanel : Panel { public DoubleBufferedPanel() { DoubleBuffered = true; } }

        public RadPanorama()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            PanoramaElement.Owner = this;
            RootElement.Children.Add(PanoramaElement);
            Groups.Changed = Realize;
            Items.Changed = Realize;
            Controls.Add(surface);
            WirePan(surface);
            surface.Resize += (s, e) => { foreach (var el in PanoramaElement.Children) el.NotifyView(); };
        }
        public RadPanoramaElement PanoramaElement { get; } = new RadPanoramaElement();
        public RadItemOwnerCollection Groups => PanoramaElement.Groups;
        public RadItemOwnerCollection Items => PanoramaElement.Items;
        public bool AllowDragDrop { get; set; }
        public int RowsCount { get; set; } = 1;
        public bool ShowGroups { get; set; }
        public Size CellSize { get; set; } = new Size(150, 150);
        public HorizontalScrollAlignment ScrollBarAlignment { get; set; }
        public int ScrollBarThickness { get; set; }
        public Size PanelImageSize { get; set; }
        public override void BeginInit() { initializing = true; }
        public override void EndInit() { initializing = false; Realize(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Realize(); }

        internal static bool Blank(Image i) => i == null || i is Bitmap b && b.Width * b.Height <= 4096 && Enumerable.Range(0, b.Width * b.Height).All(k => b.GetPixel(k % b.Width, k / b.Width).A == 0);
        static string Plain(string text) => RadLabel.SinMarcas(text ?? "");

        /// <summary>
        /// Pan gestures come only from left-button mouse drags on the surface, title bar, flow
        /// panels and labels, not from touch input as in Telerik. Handled starts true, so a drag
        /// scrolls the surface sideways only when a handler sets Handled to false.
        /// </summary>
        void WirePan(Control c)
        {
            c.MouseDown += (s, e) => { if (e.Button != MouseButtons.Left) return; panLast = Cursor.Position; PanoramaElement.RaisePan(new PanGestureEventArgs(PointToClient(Cursor.Position), Size.Empty, true, false)); };
            c.MouseMove += (s, e) =>
            {
                if (panLast == null) return;
                var p = Cursor.Position; var off = new Size(p.X - panLast.Value.X, p.Y - panLast.Value.Y); panLast = p;
                if (off.IsEmpty) return;
                if (!PanoramaElement.RaisePan(new PanGestureEventArgs(PointToClient(p), off, false, false)))
                    surface.AutoScrollPosition = new Point(-surface.AutoScrollPosition.X - off.Width, -surface.AutoScrollPosition.Y);
            };
            c.MouseUp += (s, e) => { if (panLast == null) return; panLast = null; PanoramaElement.RaisePan(new PanGestureEventArgs(PointToClient(Cursor.Position), Size.Empty, false, true)); };
        }

        // Wires an element to its control: shows its state now and whenever the element changes.
        static T Bind<T>(RadElement el, T c, Action<T> sync) where T : Control
        {
            el.Attach(c);
            EventHandler h = (s, e) => { if (!c.IsDisposed) sync(c); };
            el.ViewChanged += h;
            c.Disposed += (s, e) => el.ViewChanged -= h;
            sync(c);
            return c;
        }

        Control Realize(RadElement el)
        {
            switch (el)
            {
                case RadTitleBarElement tb:
                    var bar = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, WrapContents = false, BackColor = Color.Transparent, Bounds = new Rectangle(0, 0, Width, 30), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
                    WirePan(bar);
                    foreach (var sb in new[] { tb.CloseButton, tb.MaximizeButton, tb.MinimizeButton })
                    {
                        var b = sb;
                        var c = new Button { Text = b.Text, Name = b.Name, Size = new Size(40, 26), FlatStyle = FlatStyle.Flat, ForeColor = Color.White, BackColor = Color.Transparent, Margin = Padding.Empty, TabStop = false };
                        c.FlatAppearance.BorderSize = 0;
                        bar.Controls.Add(Bind(b, c, v => v.Visible = b.Visibility == ElementVisibility.Visible));
                    }
                    return Bind(tb, bar, v => v.Visible = tb.Visibility == ElementVisibility.Visible);
                case StackLayoutElement st:
                    var flow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, BackColor = Color.Transparent, Location = new Point(st.Margin.Left, st.Margin.Top),
                        FlowDirection = st.Orientation == Orientation.Horizontal ? FlowDirection.LeftToRight : FlowDirection.TopDown };
                    WirePan(flow);
                    foreach (var child in st.Children) { var cc = Realize(child); if (cc != null) { cc.Margin = child.Margin; flow.Controls.Add(cc); } }
                    return Bind(st, flow, v => v.Visible = st.Visibility == ElementVisibility.Visible);
                case RadButtonElement be:
                    var btn = new Button { FlatStyle = FlatStyle.Flat, BackColor = Color.Transparent, ForeColor = Color.White, TabStop = false, Name = be.Name };
                    btn.FlatAppearance.BorderSize = 0; btn.FlatAppearance.MouseOverBackColor = btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
                    // A blank or absent image is drawn as an arrow, so the button stays visible.
                    return Bind(be, btn, v => { bool on = be.Visibility == ElementVisibility.Visible, blank = Blank(be.Image) && be.Text == ""; v.Visible = be.Visibility != ElementVisibility.Collapsed; v.Image = on && !blank ? be.Image : null;
                        v.Text = on ? (blank ? "\u2190" : Plain(be.Text)) : ""; v.Font = blank ? new Font("DejaVu Sans", 20f) : v.Font; v.Enabled = be.Enabled; v.Size = blank ? new Size(44, 44) : be.Image?.Size + new Size(8, 8) ?? v.Size; });
                case LightVisualElement lv when lv.DrawFill && !lv.DrawText:
                    var page = new Panel { Visible = false };
                    return Bind(lv, page, v =>
                    {
                        v.BackColor = lv.BackColor.IsEmpty ? Color.White : lv.BackColor;
                        // The header and back button stand at the start of the surface: a section opens there.
                        if (lv.Visibility == ElementVisibility.Visible && surface.AutoScrollPosition != Point.Empty) surface.AutoScrollPosition = Point.Empty;
                        v.Bounds = new Rectangle((int)lv.PositionOffset.Width + lv.Margin.Left, (int)lv.PositionOffset.Height + lv.Margin.Top, surface.ClientSize.Width, Math.Max(surface.ClientSize.Height - lv.Margin.Top, 0));
                        v.Visible = lv.Visibility == ElementVisibility.Visible;
                    });
                case LightVisualElement lv:
                    var label = new Label { AutoSize = true, BackColor = Color.Transparent, UseMnemonic = false };
                    WirePan(label);
                    return Bind(lv, label, v =>
                    {
                        v.Text = Plain(lv.Text); v.Visible = lv.Visibility == ElementVisibility.Visible;
                        if (lv.Font != null) v.Font = lv.Font; if (!lv.ForeColor.IsEmpty) v.ForeColor = lv.ForeColor;
                        if (lv.MaxSize.Width > 0) v.MaximumSize = new Size(lv.MaxSize.Width, lv.TextWrap ? 0 : v.Font.Height + 4); // one line, clipped, unless TextWrap
                    });
                default: return null;
            }
        }

        // Rebuilds the surface: title bar, header and backdrop from PanoramaElement's children, then the tiles group by group.
        internal void Realize()
        {
            if (initializing || realizing || !IsHandleCreated) return;
            realizing = true;
            surface.SuspendLayout();
            try
            {
                var old = surface.Controls.Cast<Control>().Concat(Controls.Cast<Control>().Where(c => c != surface)).ToList();
                surface.Controls.Clear();
                foreach (var c in old) Controls.Remove(c);
                foreach (var c in old) c.Dispose();
                surface.BackgroundImage = PanoramaElement.BackgroundImage;
                surface.BackgroundImageLayout = PanoramaElement.BackgroundImageLayout;
                if (!PanoramaElement.BackColor.IsEmpty) surface.BackColor = PanoramaElement.BackColor;
                var top = new List<Control>();
                // The first two children, the scroll bar and the background primitive, are
                // skipped, so no scroll bar is ever drawn, and scrolling comes from the panel's
                // AutoScroll instead.
                foreach (var el in PanoramaElement.Children.Skip(2))
                {
                    var c = Realize(el);
                    if (c == null) continue;
                    if (el is RadTitleBarElement) { Controls.Add(c); c.BringToFront(); continue; }
                    surface.Controls.Add(c);
                    if (!(c is Panel) || c is FlowLayoutPanel) top.Add(c);
                }
                int x = 0, right = 0;
                foreach (var g in Groups.OfType<TileGroupElement>())
                {
                    x += g.Margin.Left;
                    int y = g.Margin.Top + (ShowGroups && g.ShowTitle ? 32 : 0), cw = g.CellSize.Width, ch = g.CellSize.Height, cols = 0;
                    var fore = g.ForeColor.IsEmpty ? Color.White : g.ForeColor;
                    if (ShowGroups && g.ShowTitle)
                        surface.Controls.Add(Bind(g, new Label { AutoSize = true, BackColor = Color.Transparent, ForeColor = fore, Font = new Font("Segoe UI Light", 14f), Location = new Point(x + g.Padding.Left, g.Margin.Top) },
                            v => { v.Text = Plain(g.Text); v.Visible = g.Visibility == ElementVisibility.Visible; }));
                    // The group's RowsCount plays no part here: only each tile's Row, Column and
                    // spans place it, in cells of the group's CellSize.
                    foreach (var t in g.Items.OfType<RadTileElement>())
                    {
                        var tile = t;
                        var b = new Button { FlatStyle = FlatStyle.Flat, Name = t.Name, UseMnemonic = false, TabStop = true, ForeColor = t.ForeColor.IsEmpty ? fore : t.ForeColor,
                            Font = t.Font ?? new Font("Segoe UI", 11f), TextImageRelation = TextImageRelation.Overlay, Padding = t.Padding };
                        b.FlatAppearance.BorderSize = 0;
                        b.Bounds = new Rectangle(x + g.Padding.Left + t.Column * cw + 4, y + g.Padding.Top + t.Row * ch + 4, Math.Max(t.ColSpan, 1) * cw - 8, Math.Max(t.RowSpan, 1) * ch - 8);
                        cols = Math.Max(cols, t.Column + Math.Max(t.ColSpan, 1));
                        surface.Controls.Add(Bind(t, b, v =>
                        {
                            v.Text = Plain(tile.Text); v.Image = tile.Image; v.Visible = tile.Visibility == ElementVisibility.Visible; v.Enabled = tile.Enabled;
                            v.BackColor = tile.BackColor.IsEmpty ? Color.FromArgb(0, 120, 215) : tile.BackColor;
                            v.TextAlign = tile.TextAlignment == 0 ? ContentAlignment.TopLeft : tile.TextAlignment;
                            v.ImageAlign = tile.ImageAlignment == 0 ? ContentAlignment.MiddleCenter : tile.ImageAlignment;
                        }));
                    }
                    x += g.Padding.Horizontal + cols * cw + g.Margin.Right;
                    right = x;
                }
                foreach (var c in surface.Controls.OfType<Panel>().Where(p => !(p is FlowLayoutPanel)).ToList()) c.BringToFront();
                foreach (var c in top) c.BringToFront();
                // Maximum only records the content width, or the control width if that is larger.
                // Nothing reads it back to move the view.
                PanoramaElement.ScrollBar.Maximum = Math.Max(right, Width);
            }
            finally { surface.ResumeLayout(); realizing = false; }
        }
    }
}
