// Stand-in for Microsoft.VisualBasic.PowerPacks (ShapeContainer, OvalShape), which is not available here.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        internal ShapeContainer container;
        private Color fillColor = Color.White;

        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Color BorderColor { get; set; } = Color.Black;

        public Color FillColor
        {
            get { return fillColor; }
            set
            {
                if (fillColor == value) return;
                fillColor = value;
                container?.Invalidate();
            }
        }
    }

    public class OvalShape : Shape
    {
    }

    public class ShapeCollection : List<Shape>
    {
        private readonly ShapeContainer owner;

        internal ShapeCollection(ShapeContainer owner) { this.owner = owner; }

        public new void Add(Shape shape)
        {
            shape.container = owner;
            base.Add(shape);
            owner.Invalidate();
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape s in shapes) Add(s);
        }
    }

    public class ShapeContainer : Control
    {
        public ShapeCollection Shapes { get; }

        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            foreach (Shape s in Shapes)
            {
                Rectangle r = new Rectangle(s.Location, s.Size);
                // Every shape is filled with its FillColor here; in the library a shape's
                // FillStyle defaults to Transparent, so an unchanged shape shows no fill.
                using (SolidBrush b = new SolidBrush(s.FillColor)) e.Graphics.FillEllipse(b, r);
                using (Pen p = new Pen(s.BorderColor)) e.Graphics.DrawEllipse(p, r);
            }
        }
    }
}
