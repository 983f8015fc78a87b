namespace GallaTra {
    /// <summary>
    /// Maps longitude and latitude linearly to picture pixels. The bounds are read from the map
    /// file. The scale and intercept fields must be recomputed through CalculateScaling
    /// whenever the picture size changes.
    /// </summary>
    internal class MapCoords {
        public void CalculateScaling(int width, int height) {
            pictureWidth = width;
            pictureHeight = height;
            // The intercepts below make pixel = scale * (value - left) for x and scale *
            // (value - top) for y, with a negative y scale. So longitude 'left' lands on column 0
            // and latitude 'top' on row 0: the map is north up.
            xScaleFactor = width / (right - left);
            yScaleFactor = height / (bottom - top);

            xIntercept = -left * xScaleFactor;
            yIntercept = -top * yScaleFactor;
        }

        public double bottom;
        public double top;
        public double left;
        public double right;

        public int pictureWidth;
        public int pictureHeight;

        public double xScaleFactor;
        public double yScaleFactor;
        public double xIntercept;
        public double yIntercept;
    }
}
