// Stand-in for Telerik UI for WinForms: element tree, base controls, themes and common enums.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum ValueResetFlags { None = 0, Local = 1, Animation = 2, Style = 4, All = 255 }
    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }
    public enum ElementFillMode { Default, EntireElement }
    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    public enum RadFitToSizeMode { FitToParentBounds, FitToParentContent, FitToParentPadding }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum GradientStyles { Solid, Linear, Radial, Glass, OfficeGlass, OfficeGlassRect, Vista, Gel, Bevel }
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public class RadProperty
    {
        public string Name { get; }
        public RadProperty(string name) { Name = name; }
    }

    public class RadObject
    {
        Dictionary<RadProperty, object> values;
        /// <summary>
        /// This stub has no property store with value priorities, unlike Telerik. It writes to the
        /// CLR property named like the RadProperty when the value fits that property's type, and
        /// otherwise to a private dictionary. GetValue reads the CLR property first.
        /// </summary>
        public virtual void SetValue(RadProperty p, object v)
        {
            var pi = GetType().GetProperty(p.Name);
            if (pi != null && pi.CanWrite && (v == null || pi.PropertyType.IsInstanceOfType(v))) pi.SetValue(this, v);
            else (values ??= new Dictionary<RadProperty, object>())[p] = v;
        }
        public virtual object GetValue(RadProperty p)
        {
            var pi = GetType().GetProperty(p.Name);
            if (pi != null && pi.CanRead) return pi.GetValue(this);
            return values != null && values.TryGetValue(p, out var v) ? v : null;
        }
        /// <summary>
        /// The flags are ignored and only the dictionary entry is removed, so a value held by a CLR
        /// property stays set unless an override clears it, whereas Telerik resets the value at the
        /// given priority levels.
        /// </summary>
        public virtual void ResetValue(RadProperty p, ValueResetFlags flags) { values?.Remove(p); }
        public virtual void ResetValue(RadProperty p) { ResetValue(p, ValueResetFlags.Local); }
    }

    public class RadElementCollection : List<RadElement>
    {
        readonly RadElement owner;
        public RadElementCollection(RadElement owner) { this.owner = owner; }
        public new void Add(RadElement e) { if (e != null) e.Parent = owner; base.Add(e); owner.OnChildrenChanged(); }
        public new void Insert(int i, RadElement e) { if (e != null) e.Parent = owner; base.Insert(i, e); owner.OnChildrenChanged(); }
        public new bool Remove(RadElement e) { var r = base.Remove(e); owner.OnChildrenChanged(); return r; }
        public new void Clear() { base.Clear(); owner.OnChildrenChanged(); }
    }

    public class RadItemCollection : List<RadItem>
    {
        internal RadElement Owner;
        internal Action Changed;
        public RadItemCollection() { }
        public RadItemCollection(RadElement owner) { Owner = owner; }
        public new void Add(RadItem e) { if (Owner != null && e != null) e.Parent = Owner; base.Add(e); Changed?.Invoke(); }
        public new void AddRange(IEnumerable<RadItem> items) { foreach (var i in items) Add(i); }
        public void AddRange(params RadItem[] items) { AddRange((IEnumerable<RadItem>)items); }
        public new bool Remove(RadItem e) { var r = base.Remove(e); Changed?.Invoke(); return r; }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
    }

    public class RadElement : RadObject
    {
        public static readonly RadProperty PositionOffsetProperty = new RadProperty("PositionOffset");

        // Raised when something a realized view shows (text, image, visibility, colours, offset) changes.
        public event EventHandler ViewChanged;
        protected internal void NotifyView() { ViewChanged?.Invoke(this, EventArgs.Empty); }
        protected internal virtual void OnChildrenChanged() { Parent?.OnChildrenChanged(); }
        // Control drawn for this element by the host control, if any.
        public Control View { get; set; }

        RadElementCollection children;
        public RadElementCollection Children => children ??= new RadElementCollection(this);
        public RadElement Parent { get; internal set; }
        public RadElement GetChildAt(int i) => i >= 0 && i < Children.Count ? Children[i] : null;
        public RadElementTree ElementTree { get; internal set; }

        ElementVisibility visibility;
        public ElementVisibility Visibility { get => visibility; set { visibility = value; NotifyView(); } }
        bool enabled = true;
        public bool Enabled { get => enabled; set { enabled = value; NotifyView(); } }
        SizeF positionOffset;
        public SizeF PositionOffset { get => positionOffset; set { positionOffset = value; NotifyView(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Size, margins, padding, stretching and the other layout properties below are only
        /// stored, and this stub never measures or arranges elements, whereas Telerik lays elements
        /// out from these values.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size Size { get; set; }
        public Rectangle Bounds { get; set; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public bool AutoSize { get; set; } = true;
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public RadFitToSizeMode FitToSizeMode { get; set; }
        public bool StretchHorizontally { get; set; } = true;
        public bool StretchVertically { get; set; } = true;
        public bool NotifyParentOnMouseInput { get; set; }
        public bool ShouldHandleMouseInput { get; set; } = true;
        public bool CanFocus { get; set; }
        public bool RightToLeft { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public Rectangle ControlBoundingRectangle => View != null ? View.Bounds : new Rectangle(new Point(Margin.Left, Margin.Top), Size);

        public event EventHandler Click, DoubleClick, MouseHover, MouseEnter, MouseLeave;
        public event MouseEventHandler MouseDown, MouseUp, MouseMove;
        public virtual void PerformClick() { OnClick(EventArgs.Empty); }
        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }
        protected internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
        protected internal void RaiseMouse(int kind, EventArgs e)
        {
            switch (kind)
            {
                case 0: MouseHover?.Invoke(this, e); break;
                case 1: MouseEnter?.Invoke(this, e); break;
                case 2: MouseLeave?.Invoke(this, e); break;
                case 3: MouseDown?.Invoke(this, (MouseEventArgs)e); break;
                case 4: MouseUp?.Invoke(this, (MouseEventArgs)e); break;
                case 5: MouseMove?.Invoke(this, (MouseEventArgs)e); break;
            }
        }
        // Wires a realized control so its mouse events reach this element.
        public void Attach(Control c)
        {
            View = c;
            c.Click += (s, e) => { if (Enabled && Visibility == ElementVisibility.Visible) OnClick(e); };
            c.DoubleClick += (s, e) => RaiseDoubleClick();
            c.MouseHover += (s, e) => RaiseMouse(0, e);
            c.MouseEnter += (s, e) => RaiseMouse(1, e);
            c.MouseLeave += (s, e) => RaiseMouse(2, e);
            c.MouseDown += (s, e) => RaiseMouse(3, e);
            c.MouseUp += (s, e) => RaiseMouse(4, e);
        }
        public virtual void Invalidate() { NotifyView(); }
        public IEnumerable<RadElement> ChildrenHierarchy
        {
            get { foreach (var c in Children) { yield return c; foreach (var d in c.ChildrenHierarchy) yield return d; } }
        }
    }

    public class RadElementTree
    {
        public Control Control { get; }
        public RootRadElement RootElement { get; }
        public RadElementTree(Control c, RootRadElement root) { Control = c; RootElement = root; root.ElementTree = this; }
    }


    public class VisualElement : RadElement
    {
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor");
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor");
        public static readonly RadProperty FontProperty = new RadProperty("Font");
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        public Color BackColor { get => backColor; set { backColor = value; NotifyView(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; NotifyView(); } }
        public Font Font { get => font; set { font = value; NotifyView(); } }
        public string CustomFont { get; set; }
        public float CustomFontSize { get; set; }
        public float FontSize { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public TextRenderingHint DisabledTextRenderingHint { get; set; }
        public override void ResetValue(RadProperty p, ValueResetFlags flags)
        {
            base.ResetValue(p, flags);
            if (p == ForeColorProperty) ForeColor = Color.Empty;
            else if (p == BackColorProperty) BackColor = Color.Empty;
            else if (p == FontProperty) Font = null;
        }
    }

    public class RadItem : VisualElement
    {
        string text = "";
        public virtual string Text { get => text; set { text = value ?? ""; NotifyView(); TextChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler TextChanged;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public string ToolTipText { get; set; }
    }

    public class RootRadElement : VisualElement
    {
        public bool ApplyShapeToControl { get; set; }
        public bool DrawBorder { get; set; }
        public bool AutoEllipsis { get; set; }
        public bool EnableKineticScrolling { get; set; }
        public Point ContextMenuPosition { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string ToolTipText { get; set; }
    }

    public class RadControl : Control, ISupportInitialize, IComponentTreeHandler
    {
        public RadControl() { ElementTree = new RadElementTree(this, RootElement); SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadElementTree ElementTree { get; }
        /// <summary>
        /// ThemeName is only stored and no theme is applied to the control, unlike Telerik, which
        /// styles the control with the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public bool EnableKineticScrolling { get; set; }
    }

    public class RadComponent : Component
    {
        public string ThemeName { get; set; }
    }

    public class RadThemeComponentBase : Component
    {
        public string ThemeName { get; protected set; }
        /// <summary>
        /// Load does nothing in this stub, whereas Telerik's theme components load their style data
        /// so the theme can be used.
        /// </summary>
        public virtual void Load() { }
    }

    public delegate void AnimationStatusEventHandler(object sender, AnimationStatusEventArgs e);
    public class AnimationStatusEventArgs : EventArgs
    {
        public RadElement Element { get; }
        public bool IsInterrupt { get; }
        public AnimationStatusEventArgs(RadElement element, bool interrupt) { Element = element; IsInterrupt = interrupt; }
    }


    // Steps a SizeF, Size, Point, int, double, float or Color property from start to end on a timer, then raises AnimationFinished.
    public class AnimatedPropertySetting
    {
        public RadProperty Property { get; set; }
        public object StartValue { get; set; }
        public object EndValue { get; set; }
        public int NumFrames { get; set; } = 10;
        public int Interval { get; set; } = 10;
        public event AnimationStatusEventHandler AnimationStarted, AnimationFinished;
        public AnimatedPropertySetting() { }
        public AnimatedPropertySetting(RadProperty property, object startValue, object endValue, int frames, int interval)
        { Property = property; StartValue = startValue; EndValue = endValue; NumFrames = frames; Interval = interval; }

        static object Lerp(object a, object b, double t)
        {
            switch (b)
            {
                case SizeF s: { var f = a is SizeF x ? x : SizeF.Empty; return new SizeF((float)(f.Width + (s.Width - f.Width) * t), (float)(f.Height + (s.Height - f.Height) * t)); }
                case Size s: { var f = a is Size x ? x : Size.Empty; return new Size((int)(f.Width + (s.Width - f.Width) * t), (int)(f.Height + (s.Height - f.Height) * t)); }
                case Point s: { var f = a is Point x ? x : Point.Empty; return new Point((int)(f.X + (s.X - f.X) * t), (int)(f.Y + (s.Y - f.Y) * t)); }
                case int s: return (int)(Convert.ToInt32(a ?? 0) + (s - Convert.ToInt32(a ?? 0)) * t);
                case double s: return Convert.ToDouble(a ?? 0d) + (s - Convert.ToDouble(a ?? 0d)) * t;
                case float s: return (float)(Convert.ToSingle(a ?? 0f) + (s - Convert.ToSingle(a ?? 0f)) * t);
                case Color s: { var f = a is Color x ? x : s; return Color.FromArgb((int)(f.A + (s.A - f.A) * t), (int)(f.R + (s.R - f.R) * t), (int)(f.G + (s.G - f.G) * t), (int)(f.B + (s.B - f.B) * t)); }
                default: return t >= 1 ? b : a;
            }
        }

        public void ApplyValue(RadElement element)
        {
            AnimationStarted?.Invoke(this, new AnimationStatusEventArgs(element, false));
            int frames = Math.Max(NumFrames, 1), frame = 0;
            element.SetValue(Property, Lerp(StartValue, EndValue, 0));
            var timer = new Timer { Interval = Math.Max(Interval, 1) };
            timer.Tick += (s, e) =>
            {
                frame++;
                element.SetValue(Property, Lerp(StartValue, EndValue, Math.Min(1d, (double)frame / frames)));
                if (frame < frames) return;
                timer.Stop(); timer.Dispose();
                AnimationFinished?.Invoke(this, new AnimationStatusEventArgs(element, false));
            };
            timer.Start();
        }
        /// <summary>
        /// Stop does nothing here, so a started animation runs its timer to the last frame and
        /// still raises AnimationFinished, whereas Telerik's Stop halts the animation.
        /// </summary>
        public void Stop() { }
    }

}

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : VisualElement { }
    public class FillPrimitive : BasePrimitive
    {
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public GradientStyles GradientStyle { get; set; }
        public int NumberOfColors { get; set; }
        public float GradientAngle { get; set; }
    }
    public class BorderPrimitive : BasePrimitive
    {
        public float Width { get; set; }
        public Color Color { get; set; }
        public GradientStyles GradientStyle { get; set; }
    }
    public class TextPrimitive : BasePrimitive
    {
        public string Text { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }
    public class ImagePrimitive : BasePrimitive
    {
        Image image;
        public Image Image { get => image; set { image = value; NotifyView(); } }
        public ImageLayout ImageLayout { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    public class LightVisualElement : RadItem
    {
        Image image;
        public Image Image { get => image; set { image = value; NotifyView(); } }
        public Image BackgroundImage { get; set; }
        public ImageLayout BackgroundImageLayout { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool DrawText { get; set; } = true;
        public bool DrawFill { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawImage { get; set; } = true;
        public bool ClipText { get; set; }
        public bool TextWrap { get; set; }
        public bool AutoEllipsis { get; set; }
        /// <summary>
        /// The gradient, border and fill settings here and on FillPrimitive and BorderPrimitive are
        /// only stored and nothing here reads them, whereas Telerik paints elements with them.
        /// </summary>
        public GradientStyles GradientStyle { get; set; }
        public int NumberOfColors { get; set; }
        public float GradientAngle { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public BorderBoxStyle BorderBoxStyle { get; set; }
        public Color BorderHighlightColor { get; set; }
        public float BorderWidth { get; set; }
        public float BorderBottomWidth { get; set; }
        public Color FocusBorderColor { get; set; }
        public Color RippleAnimationColor { get; set; }
        public FillPrimitive FillPrimitive { get; } = new FillPrimitive();
        public BorderPrimitive BorderPrimitive { get; } = new BorderPrimitive();
    }

    public enum DisplayStyle { None, Text, Image, ImageAndText }

    public class RadButtonItem : LightVisualElement
    {
        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;
    }

    public class RadButtonElement : RadButtonItem
    {
        public RadButtonElement() { }
        public RadButtonElement(string text) { Text = text; }
        public FillPrimitive ButtonFillElement => FillPrimitive;
        public ImagePrimitive ImagePrimitive { get; } = new ImagePrimitive();
        bool showBorder = true;
        public bool ShowBorder { get => showBorder; set => showBorder = value; }
    }

    public class StackLayoutElement : LightVisualElement
    {
        public Orientation Orientation { get; set; }
    }
}

namespace Telerik.WinControls.Layouts
{
    /// <summary>
    /// Orientation is only stored and these panels never arrange their children, unlike Telerik's
    /// layout panels, which place children along that direction.
    /// </summary>
    public class StackLayoutPanel : RadElement { public Orientation Orientation { get; set; } }
    public class BoxLayout : RadElement { public Orientation Orientation { get; set; } }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>
    /// Each theme only sets its name and carries no style data, unlike Telerik's theme components.
    /// </summary>
    public class MaterialTheme : RadThemeComponentBase { public MaterialTheme() { ThemeName = "Material"; } }
    public class CrystalTheme : RadThemeComponentBase { public CrystalTheme() { ThemeName = "Crystal"; } }
    public class TelerikMetroBlueTheme : RadThemeComponentBase { public TelerikMetroBlueTheme() { ThemeName = "TelerikMetroBlue"; } }
}
