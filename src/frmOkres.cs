#region Using directives

using System;
using System.Windows.Forms;
#endregion

namespace ExportZD
{
	/// <summary>
	/// Picks a month (month = true) or a from and a to date for the Okres box of frmMain.
	/// </summary>
	public partial class frmOkres : Form
	{
		#region Properties

		private readonly bool _month;

		/// <summary>
		/// The picked from date, or the first day of the picked month.
		/// </summary>
		public DateTime DateFrom
		{
			get { return _month ? new DateTime(dtpOd.Value.Year, dtpOd.Value.Month, 1) : dtpOd.Value.Date; }
		}

		/// <summary>
		/// The picked to date, or the last day of the picked month.
		/// </summary>
		public DateTime DateTo
		{
			get { return _month ? DateFrom.AddMonths(1).AddDays(-1) : dtpDo.Value.Date; }
		}

		#endregion

		#region Constructors/Destructors

		public frmOkres(bool month, DateTime from, DateTime to)
		{
			InitializeComponent();

			_month = month;
			dtpOd.Value = from;
			dtpDo.Value = to;
			if (month)
			{
				// The first picker shows only the month and the year; the second is not needed.
				Text = @"Dowolny miesiąc";
				lOd.Text = @"Miesiąc:";
				dtpOd.CustomFormat = @"MMMM yyyy";
				lDo.Visible = false;
				dtpDo.Visible = false;
			}
		}

		#endregion
	}
}
