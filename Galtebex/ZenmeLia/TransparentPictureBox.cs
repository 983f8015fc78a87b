using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// This PictureBox is configured to make a specified color of the picture completely transparent.
	/// </summary>
	public class TransparentPictureBox : System.Windows.Forms.PictureBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Color transparentColor;

		private Image sourceImage;

		private Image processedImage;

		/// <summary>
		/// Specifies the color to make transparent
		/// </summary>
		public Color TransparentColor
		{
			get
			{
				return this.transparentColor;
			}
			set
			{
				// Only a changed colour rebuilds the bitmap, so setting the same value twice does
				// no work.
				if ( value!=this.transparentColor )
				{
					this.transparentColor = value;
					if ( Image!=null )
					{
						// Copies the image last assigned from outside before MakeTransparent, so that
						// bitmap is not altered.
						if ( this.Image!=this.processedImage )
							this.sourceImage = this.Image;
						Bitmap newBitmap = new Bitmap(this.sourceImage);
						newBitmap.MakeTransparent(this.transparentColor);
						this.processedImage = newBitmap;
						// Assigning a new image here does not reapply the colour if Image is set
						// again later.
						this.Image = newBitmap;
					}
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TransparentPictureBox() :	base()
		{
			InitializeComponent();

			// Image is normally null right after construction, so this only acts if something set
			// one first.
			if ( Image!=null )
			{
				Bitmap newBitmap = new Bitmap(this.Image);
				newBitmap.MakeTransparent(this.transparentColor);
				this.Image = newBitmap;
			}
		}

		/// <summary>
		/// Functions executed when the picture box is drawn.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)  
		{
			base.OnPaint(pe);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
