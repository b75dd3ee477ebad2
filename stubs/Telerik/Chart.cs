// Stands in for Telerik UI for WinForms: RadChartView with bar series, drawn with GDI+.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.Charting
{
    public enum ChartSeriesCombineMode { None, Cluster, Stack, Stack100 }

    public class CategoricalDataPoint
    {
        public CategoricalDataPoint(double value, object category) { Value = value; Category = category; }
        public double Value { get; set; }
        public object Category { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    public class CartesianArea { }

    public class ChartSeries
    {
        public string Name { get; set; }
        public string LegendTitle { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public bool ShowLabels { get; set; }
        public string LabelFormat { get; set; }
    }

    public class BarSeries : ChartSeries
    {
        /// <summary>
        /// CombineMode is never read in this stub, so bars are always drawn side by side in
        /// clusters, whereas Telerik stacks the series set to Stack or Stack100.
        /// </summary>
        public ChartSeriesCombineMode CombineMode { get; set; }
        public List<CategoricalDataPoint> DataPoints { get; } = new List<CategoricalDataPoint>();
    }

    public class ChartTitleElement : LightVisualElement { }

    public class RadChartElement : RadElement
    {
        public TitlePosition TitlePosition { get; set; }
        public ChartTitleElement TitleElement { get; } = new ChartTitleElement { Visibility = ElementVisibility.Collapsed };
    }

    // Each category gets a cluster of bars, one per series that has a point in it, over a value axis from zero.
    public class RadChartView : RadControl
    {
        static readonly Color[] paleta = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };
        bool leyenda;

        public RadChartView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series.CollectionChanged += (s, e) => Invalidate();
            ChartElement.TitleElement.ViewChanged += (s, e) => Invalidate();
        }

        public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();
        public RadChartElement ChartElement { get; } = new RadChartElement();
        /// <summary>
        /// AreaDesign is stored but never read here, and the chart is always drawn as a Cartesian
        /// bar chart, whereas in Telerik it selects the kind of chart area and its axes.
        /// </summary>
        public CartesianArea AreaDesign { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowLegend { get => leyenda; set { leyenda = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var g = pe.Graphics;
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var r = Rectangle.Inflate(ClientRectangle, -10, -10);
            var titulo = ChartElement.TitleElement;
            if (titulo.Visibility == ElementVisibility.Visible && titulo.Text != "")
            {
                var f = titulo.Font ?? Font;
                int h = (int)g.MeasureString(titulo.Text, f, r.Width).Height + 6;
                var zona = ChartElement.TitlePosition == TitlePosition.Bottom ? new Rectangle(r.X, r.Bottom - h, r.Width, h) : new Rectangle(r.X, r.Y, r.Width, h);
                using (var b = new SolidBrush(titulo.ForeColor.IsEmpty ? ForeColor : titulo.ForeColor))
                    g.DrawString(titulo.Text, f, b, zona, new StringFormat { Alignment = StringAlignment.Center });
                r.Height -= h;
                if (ChartElement.TitlePosition != TitlePosition.Bottom) r.Y += h;
            }

            // Only bar series are drawn in this stub, and any other ChartSeries in Series is
            // skipped, whereas Telerik renders each series type it holds.
            var series = Series.OfType<BarSeries>().ToList();
            var puntos = series.SelectMany(s => s.DataPoints).ToList();
            if (puntos.Count == 0) return;
            Color ColorDe(BarSeries s) => s.BackColor.IsEmpty ? paleta[series.IndexOf(s) % paleta.Length] : s.BackColor;

            if (ShowLegend)
            {
                var textos = series.Select(s => s.LegendTitle ?? s.Name ?? "").ToList();
                int w = Math.Min(r.Width / 3, (int)textos.Max(t => g.MeasureString(t, Font).Width) + 24), y = r.Y;
                for (int i = 0; i < series.Count; i++, y += Font.Height + 4)
                {
                    using (var b = new SolidBrush(ColorDe(series[i]))) g.FillRectangle(b, r.Right - w, y + 2, 12, 12);
                    g.DrawString(textos[i], Font, Brushes.Black, new RectangleF(r.Right - w + 16, y, w - 16, Font.Height + 2));
                }
                r.Width -= w + 8;
            }

            // Value axis: a round step, from zero (or the lowest negative) to the highest value.
            double min = Math.Min(0, puntos.Min(p => p.Value)), max = Math.Max(0, puntos.Max(p => p.Value));
            double paso = Math.Max((max - min) / 5, 1e-9), mag = Math.Pow(10, Math.Floor(Math.Log10(paso)));
            paso = mag * (paso / mag <= 1 ? 1 : paso / mag <= 2 ? 2 : paso / mag <= 5 ? 5 : 10);
            min = Math.Floor(min / paso) * paso; max = Math.Max(Math.Ceiling(max / paso) * paso, min + paso);
            int ejeIzq = (int)Enumerable.Range(0, 7).Max(i => g.MeasureString((min + i * paso).ToString("#,0.##"), Font).Width) + 6;
            var area = new Rectangle(r.X + ejeIzq, r.Y + Font.Height, r.Width - ejeIzq, r.Height - Font.Height * 3 - 4);
            if (area.Width <= 0 || area.Height <= 0) return;
            float Y(double v) => (float)(area.Bottom - (v - min) / (max - min) * area.Height);
            for (double v = min; v <= max + paso / 2; v += paso)
            {
                float y = Y(v);
                if (ShowGrid) g.DrawLine(Pens.Gainsboro, area.Left, y, area.Right, y);
                g.DrawString(v.ToString("#,0.##"), Font, Brushes.DimGray, new RectangleF(r.X, y - Font.Height / 2f, ejeIzq - 4, Font.Height), new StringFormat { Alignment = StringAlignment.Far });
            }
            g.DrawLine(Pens.Gray, area.Left, area.Top, area.Left, area.Bottom);
            g.DrawLine(Pens.Gray, area.Left, Y(0), area.Right, Y(0));

            var categorias = puntos.Select(p => Convert.ToString(p.Category)).Distinct().ToList();
            float ancho = (float)area.Width / categorias.Count;
            var centrado = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            for (int c = 0; c < categorias.Count; c++)
            {
                var barras = series.SelectMany(s => s.DataPoints.Where(p => Convert.ToString(p.Category) == categorias[c]).Select(p => new { s, p })).ToList();
                float x0 = area.Left + c * ancho, w = ancho * 0.8f / barras.Count;
                for (int i = 0; i < barras.Count; i++)
                {
                    float x = x0 + ancho * 0.1f + i * w, y1 = Y(barras[i].p.Value), y0 = Y(0);
                    var rect = new RectangleF(x, Math.Min(y0, y1), w - 2, Math.Max(1, Math.Abs(y0 - y1)));
                    using (var b = new SolidBrush(ColorDe(barras[i].s))) g.FillRectangle(b, rect);
                    if (barras[i].s.ShowLabels)
                        g.DrawString(string.Format(barras[i].s.LabelFormat ?? "{0:#,0.##}", barras[i].p.Value), Font, Brushes.Black,
                            new RectangleF(x - 20, rect.Y - Font.Height - 2, w + 38, Font.Height + 2), centrado);
                }
                g.DrawString(categorias[c], Font, Brushes.Black, new RectangleF(x0, area.Bottom + 4, ancho, Font.Height * 2 + 2), centrado);
            }
        }
    }
}
