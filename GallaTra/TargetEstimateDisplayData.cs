using System.Collections.Generic;
using System.Drawing;

namespace GallaTra
{
    /// <summary>
    /// A target's pixel geometry on a painted map: the single-bearing estimates, the position
    /// estimate with its name label, and the error ellipse (null without an estimate).
    /// </summary>
    public class TargetEstimateDisplayData
    {
        public TargetEstimateDisplayData()
        {
            InstantaneousEstimateRectangles = new List<Rectangle>();
        }

        public string Name { get; set; }
        public Font NameFont { get; set; }
        public RectangleF NameRectangle { get; set; }
        public Rectangle LocationRectangle { get; set; }
        public Rectangle EllipseRectangle { get; set; }
        public Point[] EllipsePoints { get; set; }
        public List<Rectangle> InstantaneousEstimateRectangles { get; private set; }
    }
}
