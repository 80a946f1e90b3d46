// Stand-in for Dundas Gauge for Windows Forms (Dundas.Gauges.WinControl): a container painting each circular gauge
// as a simple dial over 270 degrees, from 0 to its first scale's Maximum, with its ranges as coloured arcs and
// its pointers as needles at their values. Location, Size and PivotPoint are percentages, as in Dundas.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
    public enum BackFrameShape { Circular, Rectangular }
    public enum BackFrameStyle { None, Edged }

    public class BackFrame
    {
        public BackFrameShape FrameShape { get; set; }
        public BackFrameStyle FrameStyle { get; set; }

        internal void Paint(Graphics g, RectangleF bounds)
        {
            if (FrameStyle == BackFrameStyle.None)
                return;
            using (Pen edge = new Pen(Color.DimGray, 4))
                if (FrameShape == BackFrameShape.Circular)
                {
                    g.FillEllipse(Brushes.WhiteSmoke, bounds);
                    g.DrawEllipse(edge, bounds);
                }
                else
                {
                    g.FillRectangle(Brushes.WhiteSmoke, bounds);
                    g.DrawRectangle(edge, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                }
        }
    }

    public class GaugeLocation
    {
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class GaugeSize
    {
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public abstract class NamedElement
    {
        internal Func<GaugeContainer> Owner = () => null;

        public string Name { get; set; }

        protected void Changed()
        {
            GaugeContainer container = Owner();
            if (container != null)
                container.Invalidate();
        }
    }

    public abstract class NamedCollection<T> : Collection<T> where T : NamedElement
    {
        readonly Func<GaugeContainer> owner;

        internal NamedCollection(Func<GaugeContainer> owner)
        {
            this.owner = owner;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name)
                        return item;
                throw new ArgumentException("No element is named '" + name + "'.", "name");
            }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            GaugeContainer container = owner();
            if (container != null)
                container.Invalidate();
        }
    }

    public class CircularGaugeCollection : NamedCollection<CircularGauge> { internal CircularGaugeCollection(Func<GaugeContainer> owner) : base(owner) { } }
    public class CircularPointerCollection : NamedCollection<CircularPointer> { internal CircularPointerCollection(Func<GaugeContainer> owner) : base(owner) { } }
    public class CircularRangeCollection : NamedCollection<CircularRange> { internal CircularRangeCollection(Func<GaugeContainer> owner) : base(owner) { } }
    public class CircularScaleCollection : NamedCollection<CircularScale> { internal CircularScaleCollection(Func<GaugeContainer> owner) : base(owner) { } }
    public class InputValueCollection : NamedCollection<InputValue> { internal InputValueCollection(Func<GaugeContainer> owner) : base(owner) { } }

    /// <summary>
    /// Here an input value carries only a name. In Dundas an InputValue also holds a Value that
    /// pointers can follow, while this stub's pointers show only their own Value.
    /// </summary>
    public class InputValue : NamedElement
    {
    }

    public class CircularPointer : NamedElement
    {
        double value;

        public double Value
        {
            get { return value; }
            set { this.value = value; Changed(); }
        }
    }

    public class CircularScale : NamedElement
    {
        double maximum = 100;

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Changed(); }
        }
    }

    public class CircularRange : NamedElement
    {
        double startValue, endValue = 100;

        public CircularRange()
        {
            FillColor = Color.Lime;
        }

        public double StartValue
        {
            get { return startValue; }
            set { startValue = value; Changed(); }
        }

        public double EndValue
        {
            get { return endValue; }
            set { endValue = value; Changed(); }
        }

        public float StartWidth { get; set; }
        public float EndWidth { get; set; }
        public Color FillColor { get; set; }
        public Color FillGradientEndColor { get; set; }
    }

    public class CircularGauge : NamedElement
    {
        public CircularGauge()
        {
            BackFrame = new BackFrame();
            Location = new GaugeLocation();
            PivotPoint = new GaugeLocation { X = 50, Y = 50 };
            Size = new GaugeSize { Width = 100, Height = 100 };
            Pointers = new CircularPointerCollection(() => Owner());
            Ranges = new CircularRangeCollection(() => Owner());
            Scales = new CircularScaleCollection(() => Owner());
        }

        public BackFrame BackFrame { get; private set; }
        public GaugeLocation Location { get; private set; }
        public GaugeLocation PivotPoint { get; private set; }
        public GaugeSize Size { get; private set; }
        public CircularPointerCollection Pointers { get; private set; }
        public CircularRangeCollection Ranges { get; private set; }
        public CircularScaleCollection Scales { get; private set; }

        internal void Paint(Graphics g, RectangleF area, Font font)
        {
            RectangleF bounds = new RectangleF(area.X + area.Width * Location.X / 100, area.Y + area.Height * Location.Y / 100, area.Width * Size.Width / 100, area.Height * Size.Height / 100);
            float diameter = Math.Min(bounds.Width, bounds.Height);
            PointF pivot = new PointF(bounds.X + bounds.Width * PivotPoint.X / 100, bounds.Y + bounds.Height * PivotPoint.Y / 100);
            float radius = diameter / 2;
            BackFrame.Paint(g, new RectangleF(pivot.X - radius, pivot.Y - radius, diameter, diameter));
            double maximum = Scales.Count > 0 ? Scales[0].Maximum : 100;
            Func<double, float> angle = value => 135 + 270 * (float)Math.Max(0, Math.Min(1, maximum > 0 ? value / maximum : 0));
            Func<float, float, PointF> at = (degrees, distance) => new PointF(pivot.X + distance * (float)Math.Cos(degrees * Math.PI / 180), pivot.Y + distance * (float)Math.Sin(degrees * Math.PI / 180));

            float arc = radius * 0.75f;
            foreach (CircularRange range in Ranges)
            {
                float width = Math.Max(1, radius * (range.StartWidth + range.EndWidth) / 200);
                float start = angle(Math.Min(range.StartValue, range.EndValue)), sweep = angle(Math.Max(range.StartValue, range.EndValue)) - start;
                if (sweep <= 0)
                    continue;
                Color end = range.FillGradientEndColor.IsEmpty ? range.FillColor : range.FillGradientEndColor;
                using (LinearGradientBrush fill = new LinearGradientBrush(at(start, arc), at(start + sweep + 0.01f, arc), range.FillColor, end))
                using (Pen pen = new Pen(fill, width))
                    g.DrawArc(pen, pivot.X - arc, pivot.Y - arc, 2 * arc, 2 * arc, start, sweep);
            }
            for (int tick = 0; tick <= 10; tick++)
            {
                float degrees = 135 + 27 * tick;
                g.DrawLine(Pens.Black, at(degrees, radius * 0.84f), at(degrees, radius * 0.92f));
                string label = (maximum * tick / 10).ToString("0.##");
                SizeF size = g.MeasureString(label, font);
                PointF place = at(degrees, radius * 0.55f);
                g.DrawString(label, font, Brushes.Black, place.X - size.Width / 2, place.Y - size.Height / 2);
            }
            foreach (CircularPointer pointer in Pointers)
                using (Pen needle = new Pen(Color.DarkRed, Math.Max(2, radius / 25)))
                    g.DrawLine(needle, pivot, at(angle(pointer.Value), radius * 0.8f));
            g.FillEllipse(Brushes.DimGray, pivot.X - radius / 12, pivot.Y - radius / 12, radius / 6, radius / 6);
        }
    }

    public class GaugeContainer : Control, ISupportInitialize
    {
        bool initializing;

        public GaugeContainer()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackFrame = new BackFrame();
            CircularGauges = new CircularGaugeCollection(() => this);
            Values = new InputValueCollection(() => this);
        }

        public BackFrame BackFrame { get; private set; }
        public CircularGaugeCollection CircularGauges { get; private set; }
        public InputValueCollection Values { get; private set; }

        public bool InternalBackgroundPaint { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (initializing)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF area = new RectangleF(2, 2, ClientSize.Width - 5, ClientSize.Height - 5);
            BackFrame.Paint(e.Graphics, area);
            foreach (CircularGauge gauge in CircularGauges)
                gauge.Paint(e.Graphics, area, Font);
        }
    }
}
