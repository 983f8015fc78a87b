/*
 * A WinForms control that draws a grid of nRows by nCols small cells with a bevelled edge, plus an
 * optional caption strip below the grid. Moving the mouse updates which cell is highlighted, shown
 * with a dashed black frame. A click copies that index into the selected cell, shown with a solid
 * red frame. The dimension properties resize the control and then call GenerateRectangles, which
 * rebuilds the cell rectangles, resets out-of-range indices, adds caption space and places the
 * caption. Painting and hit-testing both read gridRectangles, so it must be rebuilt after every
 * size change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace GallaTra
{
  [DesignerCategory("code")]
  public class CustomGridItem : UserControl
  {
    private IContainer components;
    /// <summary>
    /// Cells are stored row by row: row i, column j sits at index i * nCols + j.
    /// </summary>
    protected Rectangle[] gridRectangles;
    /// <summary>
    /// Changes only when the pointer is inside a cell, so a click elsewhere selects the last cell
    /// that was hovered.
    /// </summary>
    protected int highlightedRectangle;
    protected int selectedRectangle;
    /// <summary>
    /// Stays null until a non-empty caption is set; painting and mouse tracking skip the caption
    /// while it is null.
    /// </summary>
    protected RectangleF? textRect;

    protected bool textRectHighlighted;
    private string textString;

    private int nRows = 3;
    private int nCols = 6;
    private int rowHeight = 16;
    private int colWidth = 16;


    public CustomGridItem()
    {
      InitializeComponent();

      AutoSize = false; // We must manage our sizings ourselves
      // GenerateRectangles later adds 20 to this height, so the default control is 3 * 16 + 20 =
      // 68 pixels tall.
      Height = rowHeight * nRows;
      Width = colWidth * nCols;

      BackColor = Color.LightBlue;

      selectedRectangle = 0;// Initial rectangle selected

      GenerateRectangles();
    }

    public string TextString
    {
      get { return textString; }
      set
      {
        textString = value;
        MakeTextRect();
      }
    }

    protected virtual int NRows
    {
      get { return nRows; }
      set
      {
        // Values below 1 are raised to 1, so the grid always has at least one cell.
        if (value < 1) nRows = 1;
        else nRows = value;
        Height = nRows * rowHeight;
        GenerateRectangles();
      }
    }

    protected virtual int NCols
    {
      get { return nCols; }
      set
      {
        if (value < 1) nCols = 1;
        else nCols = value;
        Width = nCols * colWidth;
        Height = nRows * rowHeight;
        GenerateRectangles();
      }
    }

    protected virtual int RowHeight
    {
      get { return rowHeight; }
      set
      {
        rowHeight = value;
        Height = rowHeight * nRows;
        GenerateRectangles();
      }
    }

    protected int ColWidth
    {
      get { return colWidth; }
      set
      {
        colWidth = value;
        Width = colWidth * nCols;
        Height = rowHeight * nRows;
        GenerateRectangles();
      }
    }

    protected override Size DefaultSize
    {
      get { return new Size(nCols * colWidth, nRows * rowHeight); }
    }

    // Create and position the rectangles inside of which we'll display:
    protected virtual void GenerateRectangles()
    {
      gridRectangles = new Rectangle[nRows * nCols];
      // OnPaint, OnMouseMove and OnClick index gridRectangles with these values, so indices beyond
      // a shrunken grid go back to 0.
      if (highlightedRectangle >= gridRectangles.Length) highlightedRectangle = 0;
      if (selectedRectangle >= gridRectangles.Length) selectedRectangle = 0;

      Rectangle rectangleBorder = new Rectangle(0, 0, colWidth, rowHeight);
      for (int i = 0; i < nRows; i++)
      {
        for (int j = 0; j < nCols; j++)
        {
          gridRectangles[i * nCols + j] = rectangleBorder;
          rectangleBorder.Offset(colWidth, 0);
        }
        // Moves back to column 0 and down one row; with six 16-pixel columns, Left is 96, so the
        // next row starts at x = 0, y + 16.
        rectangleBorder.Offset(-rectangleBorder.Left, rowHeight);
      }

      // Adds to the current height, so every setter first resets Height to nRows * rowHeight to
      // stop the extra space piling up.
      Height += 20;
      MakeTextRect();
    }

    // Locate the area our caption string may go:
    protected virtual void MakeTextRect()
    {
      if (!string.IsNullOrEmpty(textString))
      {
        // Uses the bottom 16 of the 20 pixels added below the grid.
        textRect = new Rectangle(0, Height - 16, Width, 16);
      }
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
      int c = 0;
      foreach (Rectangle r in gridRectangles)
      {
        if (c == selectedRectangle)
        {
          Pen p = new Pen(Color.Red);
          p.DashStyle = DashStyle.Solid;
          // The two Inflate calls give the same total 2-pixel inset as the plain cell branch, so
          // every bevel lines up inside its frame.
          r.Inflate(-1, -1);
          pe.Graphics.DrawRectangle(p, r);
          p.Dispose();
          r.Inflate(-1, -1);
        }
        else
          if (c == highlightedRectangle)
          {
            Pen p = new Pen(Color.Black);
            p.DashStyle = DashStyle.Dash;
            r.Inflate(-1, -1);
            pe.Graphics.DrawRectangle(p, r);
            p.Dispose();
            r.Inflate(-1, -1);
          }
          else
          {
            r.Inflate(-2, -2);
          }

        // Black top and left edges with white right and bottom edges make each cell look sunken.
        pe.Graphics.DrawLine(Pens.Black, new Point(r.Left, r.Top), new Point(r.Right, r.Top));
        pe.Graphics.DrawLine(Pens.White, new Point(r.Right, r.Top), new Point(r.Right, r.Bottom));
        pe.Graphics.DrawLine(Pens.White, new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom));
        pe.Graphics.DrawLine(Pens.Black, new Point(r.Left, r.Bottom - 1), new Point(r.Left, r.Top));

        ++c;
      }

      if (textRect != null)
      {
        if (textRectHighlighted)
        {
          pe.Graphics.FillRectangle(new SolidBrush(SystemColors.GradientActiveCaption), textRect.Value);
        }

        pe.Graphics.DrawString(
          textString,
          new Font("Tahoma", 8.25F),
          Brushes.Black,
          textRect.Value);
      }

      base.OnPaint(pe);
    }

    protected override void OnMouseMove(MouseEventArgs mea)
    {
      int i = 0;
      foreach (Rectangle r in gridRectangles)
      {
        if (r.Contains(mea.Location))
        {
          // Repaints the old highlighted cell so its dashed frame is erased before the index
          // moves.
          Invalidate(gridRectangles[highlightedRectangle]);
          highlightedRectangle = i;
          Invalidate(r);
          break;
        }

        ++i;
      }

      if (textRect != null)
      {
        // The caption is repainted on every move so its highlight fill appears and disappears as
        // the pointer crosses it.
        textRectHighlighted = textRect.Value.Contains(mea.Location);
        Invalidate(new Rectangle((int)textRect.Value.X, (int)textRect.Value.Y,
          (int)textRect.Value.Width, (int)textRect.Value.Height));
      }

      base.OnMouseMove(mea);
    }

    protected override void OnClick(EventArgs e)
    {
      // Repaints the old selected cell so its red frame is removed.
      Invalidate(gridRectangles[selectedRectangle]);

      selectedRectangle = highlightedRectangle;

      base.OnClick(e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
  }
}
