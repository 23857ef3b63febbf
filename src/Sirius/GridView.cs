#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
#endregion

namespace Sirius
{
	/// <summary>
	/// Read-only DataGrid over a DataView. It sorts by a column with a header text, from code or by
	/// a click on the header, and keeps column widths and the row height under RegisterPrefsPath.
	/// </summary>
	public class GridView : DataGrid
	{
		#region Properties

		private string _registerPrefsPath;

		public event EventHandler SortChanged;

		public bool DisableSearch { get; set; }

		public bool Multiselect { get; set; }

		public string RowFilter { get; set; }

		public List<int> SelectedRowsId { get; set; }

		public bool SortByZeroColumn { get; set; }

		/// <summary>
		/// The sort column, counted from 1 among the columns that have a header text; 0 is none.
		/// </summary>
		public int SortedColumn { get; set; }

		public bool SortAscent { get; set; } = true;

		public DataView dataView
		{
			get { return (DataView)DataSource; }
		}

		/// <summary>
		/// HKCU key of the grid's layout. A RowHeight saved there is applied when the path is given.
		/// </summary>
		public string RegisterPrefsPath
		{
			get { return _registerPrefsPath; }
			set
			{
				_registerPrefsPath = value;
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(value);
				int rowHeight;
				if ((regKey != null) && int.TryParse(Convert.ToString(regKey.GetValue(@"RowHeight")), out rowHeight))
				{
					RowHeight = rowHeight;
				}
			}
		}

		public int RowHeight
		{
			get { return PreferredRowHeight; }
			set
			{
				PreferredRowHeight = value;
				foreach (DataGridTableStyle style in TableStyles)
				{
					style.PreferredRowHeight = value;
				}
			}
		}

		#endregion

		#region Constructors/Destructors

		public GridView()
		{
			// A table style added later takes the grid's row height.
			TableStyles.CollectionChanged += delegate { RowHeight = RowHeight; };
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sorts dataView by the MappingName of SortedColumn in the SortAscent direction, then raises
		/// SortChanged.
		/// </summary>
		public void MakeSort()
		{
			int number = 0;
			foreach (DataGridColumnStyle column in TableStyles[0].GridColumnStyles)
			{
				if ((column.HeaderText != string.Empty) && (++number == SortedColumn))
				{
					dataView.Sort = column.MappingName + (SortAscent ? @" ASC" : @" DESC");
				}
			}
			if (SortChanged != null)
			{
				SortChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Stores the width that the user gave a column under its header text. The key stays open, as
		/// frmMain's FormatGrid key does: under Mono, closing it here lost the width that it stored.
		/// </summary>
		internal void SaveColumnWidth(DataGridColumnStyle column)
		{
			if (!string.IsNullOrEmpty(RegisterPrefsPath) && (column.HeaderText != string.Empty))
			{
				Registry.CurrentUser.CreateSubKey(RegisterPrefsPath).SetValue(column.HeaderText, column.Width);
			}
		}

		/// <summary>
		/// A click on a header with text sorts by that column; a second click turns the direction.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			HitTestInfo hitTest = HitTest(e.X, e.Y);
			if ((hitTest.Type != HitTestType.ColumnHeader) || (TableStyles[0].GridColumnStyles[hitTest.Column].HeaderText == string.Empty))
			{
				return;
			}

			int sortedColumn = 0;
			for (int i = 0; i <= hitTest.Column; i++)
			{
				if (TableStyles[0].GridColumnStyles[i].HeaderText != string.Empty)
				{
					sortedColumn++;
				}
			}
			if (sortedColumn == SortedColumn)
			{
				SortAscent = !SortAscent;
			}
			SortedColumn = sortedColumn;
			MakeSort();
		}

		/// <summary>
		/// The grid adds no rows, so an empty list has no cell to enter.
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			if (dataView != null)
			{
				dataView.AllowNew = false;
			}
			base.OnDataSourceChanged(e);
		}

		/// <summary>
		/// Repaints the arrow column, which marks the current row.
		/// </summary>
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			Invalidate();
		}

		#endregion
	}
}
