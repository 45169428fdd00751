// Stand-in for Microsoft.VisualBasic.PowerPacks (ShapeContainer, LineShape), which is not served
// here: only the members that the designer of ctlTemp74MultiviewItem sets. The container stays
// hidden and draws its visible lines on its parent, under the parent's other controls.
namespace Microsoft.VisualBasic.PowerPacks
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public abstract class Shape
    {
        public string Name;
        public AnchorStyles Anchor;
        public bool Visible = true;
        internal ShapeContainer Parent;
        internal abstract void Draw(Graphics g);
    }

    public class LineShape : Shape
    {
        private int _X1, _X2, _Y1, _Y2;
        public int X1 { get { return _X1; } set { _X1 = value; } }
        public int X2 { get { return _X2; } set { _X2 = value; } }
        public int Y1 { get { return _Y1; } set { _Y1 = value; } }
        public int Y2 { get { return _Y2; } set { _Y2 = value; } }
        public Color BorderColor = Color.Silver;
        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; Parent?.Parent?.Invalidate(); }
        }
        internal override void Draw(Graphics g)
        {
            Control host = Parent.Parent;
            if (!base.Visible) return;
            // Lines anchored right or bottom follow the container's size, as the designer set them
            // for a 321 x 34 item.
            int dx = (Anchor & AnchorStyles.Right) != 0 && (Anchor & AnchorStyles.Left) == 0 ? host.Width - 321 : 0;
            int dy = (Anchor & AnchorStyles.Bottom) != 0 && (Anchor & AnchorStyles.Top) == 0 ? host.Height - 34 : 0;
            int wx = (Anchor & AnchorStyles.Right) != 0 && (Anchor & AnchorStyles.Left) != 0 ? host.Width - 321 : 0;
            int hy = (Anchor & AnchorStyles.Bottom) != 0 && (Anchor & AnchorStyles.Top) != 0 ? host.Height - 34 : 0;
            using (Pen pen = new Pen(BorderColor))
                g.DrawLine(pen, X1 + dx, Y1 + dy, X2 + dx + wx, Y2 + dy + hy);
        }
    }

    public class ShapeCollection : List<Shape>
    {
        private readonly ShapeContainer _Owner;
        internal ShapeCollection(ShapeContainer owner) { _Owner = owner; }
        public new void AddRange(IEnumerable<Shape> shapes)
        {
            foreach (Shape shape in shapes) shape.Parent = _Owner;
            base.AddRange(shapes);
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeCollection Shapes { get; }
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            // The container is hidden here, and its shapes are painted from the parent's Paint
            // event beneath the parent's controls, whereas the PowerPacks ShapeContainer is itself
            // a visible control that draws its shapes on its own surface.
            Visible = false;
        }
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
                Parent.Paint += (sender, args) => { foreach (Shape shape in Shapes) shape.Draw(args.Graphics); };
        }
    }
}

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
}
