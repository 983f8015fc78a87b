using System;
using System.Drawing;
using System.Windows.Forms;
using GallaTra;

namespace SignalTrack
{
    /// <summary>
    /// A menu item showing the images of ImageList in a grid of cells, six a row; a click on a cell
    /// chooses that image (SelectedImage, Key) and raises Click.
    /// </summary>
    public class ToolStripImageGridItem : ToolStripControlHost
    {
        public ToolStripImageGridItem() : base(new ImageGrid())
        {
            // Mono's ToolStripControlHost does not pass the hosted control's Click on.
            Control.Click += (sender, e) => OnClick(e);
        }

        private ImageGrid Grid
        {
            get { return (ImageGrid)Control; }
        }

        public ImageList ImageList
        {
            get { return Grid.Images; }
            set
            {
                Grid.Images = value;
                Size = Grid.Size;
            }
        }

        public string TextString
        {
            get { return Grid.TextString; }
            set { Grid.TextString = value; }
        }

        public Image SelectedImage
        {
            get { return Grid.SelectedIndex < Grid.ImageCount ? Grid.Images.Images[Grid.SelectedIndex] : null; }
        }

        public string Key
        {
            get { return Grid.SelectedIndex < Grid.ImageCount ? Grid.Images.Images.Keys[Grid.SelectedIndex] : null; }
        }

        /// <summary>
        /// Closes the menus the item is in, then raises Click.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            for (ToolStripDropDown menu = Owner as ToolStripDropDown; menu != null; menu = menu.OwnerItem == null ? null : menu.OwnerItem.Owner as ToolStripDropDown)
            {
                menu.Close(ToolStripDropDownCloseReason.ItemClicked);
            }
            base.OnClick(e);
        }

        private class ImageGrid : CustomGridItem
        {
            private ImageList images;

            public ImageList Images
            {
                get { return images; }
                set
                {
                    images = value;
                    if (value != null)
                    {
                        ColWidth = value.ImageSize.Width + 4;
                        RowHeight = value.ImageSize.Height + 4;
                        NRows = (value.Images.Count + NCols - 1) / NCols;
                    }
                    Invalidate();
                }
            }

            public int ImageCount
            {
                get { return images == null ? 0 : images.Images.Count; }
            }

            public int SelectedIndex
            {
                get { return selectedRectangle; }
            }

            /// <summary>
            /// The grid sets its own size; Mono's menus lay a hosted control out at this size.
            /// </summary>
            public override Size GetPreferredSize(Size proposedSize)
            {
                return Size;
            }

            protected override void OnPaint(PaintEventArgs pe)
            {
                base.OnPaint(pe);
                for (int i = 0; i < Math.Min(ImageCount, gridRectangles.Length); i++)
                {
                    pe.Graphics.DrawImage(images.Images[i], Rectangle.Inflate(gridRectangles[i], -2, -2));
                }
            }
        }
    }
}
