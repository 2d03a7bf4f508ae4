/*
 * Holds the pen settings DrawChart.AddChart reads to outline cells; a new instance is a visible,
 * solid, black line of thickness 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BusinessLogicLayer
{
    public class LineStyle
    {
        public DashStyle LinePattern { get; set; }

        public Color LineColor { get; set; }

        public float LineThickness { get; set; }

        public bool IsVisible { get; set; }
        
        public LineStyle()
        {
            LinePattern = DashStyle.Solid;
            LineColor = Color.Black;
            LineThickness = 1;
            IsVisible = true;
        }
    }
}
