/*
 * Stand-in for Microsoft.VisualBasic.PowerPacks, outside code that no package registry serves.
 * It holds only what Form_Remote_Desktop uses: a ShapeContainer is a Control that paints its
 * shapes, and an OvalShape paints as an ellipse filled with FillColor; a new FillColor repaints it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public enum FillStyle
    {
        Transparent,
        Solid
    }

    public abstract class Shape
    {
        internal ShapeContainer Container;

        public string Name { get; set; }

        internal abstract void Paint(Graphics graphics);

        protected void Repaint()
        {
            if (Container != null)
                Container.Invalidate();
        }
    }

    public class OvalShape : Shape
    {
        private Color fillColor = Color.Transparent;

        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; Repaint(); }
        }

        public FillStyle FillStyle { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }

        internal override void Paint(Graphics graphics)
        {
            Rectangle bounds = new Rectangle(Location, Size);
            if (FillStyle == FillStyle.Solid)
            {
                using (SolidBrush brush = new SolidBrush(FillColor))
                    graphics.FillEllipse(brush, bounds);
            }
            graphics.DrawEllipse(Pens.Black, bounds);
        }
    }

    public class ShapeCollection : List<Shape>
    {
        private readonly ShapeContainer owner;

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<Shape> shapes)
        {
            foreach (Shape shape in shapes)
            {
                shape.Container = owner;
                Add(shape);
            }
            owner.Invalidate();
        }
    }

    public class ShapeContainer : Control
    {
        public ShapeCollection Shapes { get; }

        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes)
                shape.Paint(e.Graphics);
        }
    }
}
