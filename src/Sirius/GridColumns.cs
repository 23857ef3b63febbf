#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Sirius
{
	/// <summary>
	/// Read-only column of a GridView. It paints its cells and has the grid store its width when the
	/// user changes it.
	/// </summary>
	public abstract class GridColumn : DataGridColumnStyle
	{
		protected readonly GridView grid;

		/// <summary>
		/// The column's index in the DataTable.
		/// </summary>
		public int ListNumber { get; set; }

		protected GridColumn(GridView grid)
		{
			this.grid = grid;
			WidthChanged += delegate { grid.SaveColumnWidth(this); };
		}

		protected abstract void PaintValue(Graphics g, Rectangle bounds, object value, int rowNum, Brush foreBrush);

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			g.FillRectangle(backBrush, bounds);
			PaintValue(g, bounds, GetColumnValueAtRow(source, rowNum), rowNum, foreBrush);
			using (Pen pen = new Pen(DataGridTableStyle.GridLineColor))
			{
				g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
				g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
			}
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		// The grid is read-only: nothing is edited, committed or aborted.
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			return true;
		}

		protected override void Abort(int rowNum)
		{
		}

		protected override int GetMinimumHeight()
		{
			return grid.RowHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return grid.RowHeight;
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(Width, grid.RowHeight);
		}
	}

	/// <summary>
	/// Header-less column that marks the current row with an arrow, since the grid shows no row
	/// headers.
	/// </summary>
	public class ArrowColumn : GridColumn
	{
		public ArrowColumn(GridView grid) : base(grid)
		{
		}

		protected override void PaintValue(Graphics g, Rectangle bounds, object value, int rowNum, Brush foreBrush)
		{
			if (rowNum == grid.CurrentRowIndex)
			{
				int middle = bounds.Top + bounds.Height / 2;
				g.FillPolygon(foreBrush, new[] { new Point(bounds.Left + 6, middle - 4), new Point(bounds.Left + 10, middle), new Point(bounds.Left + 6, middle + 4) });
			}
		}
	}

	/// <summary>
	/// Text of the value, through StringFormat when it is set (a composite format such as
	/// "{0:#,##0.000}"), aligned by StringAlignment.
	/// </summary>
	public class TextColumn : GridColumn
	{
		private readonly Font _font;

		public string StringFormat { get; set; }

		public StringAlignment StringAlignment { get; set; }

		public TextColumn(GridView grid, Font font) : base(grid)
		{
			_font = font;
		}

		protected virtual string GetText(object value)
		{
			return string.IsNullOrEmpty(StringFormat) ? value.ToString() : string.Format(StringFormat, value);
		}

		protected override void PaintValue(Graphics g, Rectangle bounds, object value, int rowNum, Brush foreBrush)
		{
			using (System.Drawing.StringFormat format = new System.Drawing.StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
			{
				g.DrawString(GetText(value), _font, foreBrush, bounds, format);
			}
		}
	}

	/// <summary>
	/// A DateTime value, with StringFormat as its date pattern (such as "yyyy-MM-dd").
	/// </summary>
	public class DateColumn : TextColumn
	{
		public DateColumn(GridView grid, Font font) : base(grid, font)
		{
		}

		protected override string GetText(object value)
		{
			return (value is DateTime) ? ((DateTime)value).ToString(StringFormat) : string.Empty;
		}
	}

	/// <summary>
	/// The image of the ImageList whose index is the value, placed in the cell by ImageAlignment.
	/// </summary>
	public class ImageColumn : GridColumn
	{
		private readonly ImageList _imageList;

		public StringAlignment ImageAlignment { get; set; }

		public ImageColumn(GridView grid, ImageList imageList) : base(grid)
		{
			_imageList = imageList;
		}

		protected override void PaintValue(Graphics g, Rectangle bounds, object value, int rowNum, Brush foreBrush)
		{
			Image image = _imageList.Images[Convert.ToInt32(value)];
			// Near, Center and Far are 0, 1 and 2: the image stands at the left, middle or right.
			g.DrawImage(image, bounds.Left + (bounds.Width - image.Width) * (int)ImageAlignment / 2, bounds.Top + (bounds.Height - image.Height) / 2);
		}
	}
}
