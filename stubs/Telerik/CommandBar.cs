// Stands in for Telerik UI for WinForms: RadCommandBar, shown as a ToolStrip built from its rows, strips and items.
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadCommandBar : RadControl
    {
        readonly ToolStrip barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = true };
        public RadCommandBar() { Controls.Add(barra); }
        public List<CommandBarRowElement> Rows { get; } = new List<CommandBarRowElement>();
        /// <summary>
        /// The ToolStrip is built only here or on first creation, so rows, strips or items added
        /// afterwards do not appear, whereas Telerik updates the bar as these collections change.
        /// </summary>
        public override void EndInit() { Armar(); }
        protected override void OnCreateControl() { base.OnCreateControl(); if (barra.Items.Count == 0) Armar(); }

        void Armar()
        {
            barra.Items.Clear();
            foreach (var fila in Rows)
                foreach (var tira in fila.Strips)
                {
                    if (barra.Items.Count > 0) barra.Items.Add(new ToolStripSeparator());
                    foreach (RadCommandBarBaseItem item in tira.Items) barra.Items.Add(item.Crear());
                }
        }
    }

    public class RadCommandBarVisualElement : LightVisualElement
    {
        public string DisplayName { get; set; }
    }

    public class CommandBarRowElement : RadCommandBarVisualElement
    {
        public List<CommandBarStripElement> Strips { get; } = new List<CommandBarStripElement>();
    }

    public class CommandBarStripElement : RadCommandBarVisualElement
    {
        public CommandBarStripElement()
        {
            Items = new RadItemCollection(this);
            Children.Add(new LightVisualElement());
            Children.Add(new LightVisualElement());
            Children.Add(OverflowButton);
        }
        public RadItemCollection Items { get; }
        /// <summary>
        /// This overflow button is added as a child but never drawn, and the ToolStrip's own
        /// overflow button takes its place, whereas in Telerik it opens the strip's overflow menu;
        /// VisibleInOverflowMenu and AutoToolTip are never read here.
        /// </summary>
        public RadCommandBarOverflowButton OverflowButton { get; } = new RadCommandBarOverflowButton();
        public bool AutoToolTip { get; set; }
    }

    public class RadCommandBarOverflowButton : RadCommandBarVisualElement { }

    public class RadCommandBarBaseItem : RadButtonElement
    {
        ToolStripItem vista;
        public RadCommandBarBaseItem() { ViewChanged += (s, e) => Actualizar(); }
        public string DisplayName { get; set; }
        public bool VisibleInOverflowMenu { get; set; } = true;

        protected virtual ToolStripItem NuevaVista() => new ToolStripButton();

        internal ToolStripItem Crear()
        {
            vista = NuevaVista();
            vista.Name = Name;
            vista.Click += (s, e) => { if (Enabled) PerformClick(); };
            Actualizar();
            return vista;
        }

        void Actualizar()
        {
            if (vista == null) return;
            vista.Text = vista.ToolTipText = Text;
            vista.Image = Image;
            // A blank placeholder image shows the item's text instead, so the button can be seen.
            vista.DisplayStyle = RadPanorama.Blank(Image) ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            vista.Visible = Visibility == ElementVisibility.Visible;
            vista.Enabled = Enabled;
            if (vista is ToolStripButton b && this is CommandBarToggleButton t) b.Checked = t.ToggleState == ToggleState.On;
        }
    }

    public class CommandBarButton : RadCommandBarBaseItem { }

    public class CommandBarSeparator : RadCommandBarBaseItem
    {
        protected override ToolStripItem NuevaVista() => new ToolStripSeparator();
    }

    public class CommandBarToggleButton : RadCommandBarBaseItem
    {
        ToggleState estado;
        public ToggleState ToggleState { get => estado; set { estado = value; NotifyView(); } }
        protected override void OnClick(System.EventArgs e)
        {
            ToggleState = estado == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }
    }
}
