/*
 * Drives the main form through TestMain.Run on the test database: the order list and its formats,
 * sorting by menu and header, refresh, the layout kept between runs, the period box and its
 * dialogs, the parameters dialog and the export. xUnit builds a new instance for each test, so the
 * constructor gives every test an empty registry tree, the sample orders reset and a fresh folder,
 * and Dispose removes that folder. Dialogs.Answer runs an action together with handlers for the
 * dialogs it opens, and Dialogs.Reply also records the message text in a list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExportZD;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// What frmMain does behind its licence check, on the stand-in database.
/// </summary>
public class FrmMainTests : IDisposable
{
	private static readonly DateTime Today = DateTime.Today;

	/// <summary>
	/// A new folder for each test instance, so files from one export test never reach another
	/// test's Assert.Single.
	/// </summary>
	private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

	public FrmMainTests()
	{
		// With false, a missing tree is no error; removing it drops stored widths, row height,
		// bounds and Katalog, so no test sees another's layout or folder.
		Registry.CurrentUser.DeleteSubKeyTree(DataInterface.AppRegistryPath, false);
		// Puts back the sample orders: not exported, dated today and on the first of the month.
		Database.Scalar("UPDATE dok__Dokument SET dok_FakturaUproszczona = 0, dok_DataWyst = CASE dok_Id WHEN 2 THEN date_trunc('month', current_date) ELSE current_date END");
		// Starts empty, so the export tests can count the files written to it.
		Directory.CreateDirectory(_folder);
	}

	public void Dispose()
	{
		// With true, the exported CSV files go along with the folder.
		Directory.Delete(_folder, true);
	}

	/// <summary>
	/// Must match the lOkres label text exactly, since the assertions compare the two with Equal.
	/// </summary>
	private static string Period(DateTime from, DateTime to)
	{
		return "od " + from.ToString("yyyy-MM-dd") + " do " + to.ToString("yyyy-MM-dd");
	}

	/// <summary>
	/// Calls the column's protected GetText through reflection on the row's raw value. GetType
	/// finds an override such as DateColumn's, so the check sees the text the cell would paint,
	/// with its StringFormat and the thread's culture.
	/// </summary>
	private static string Text(DataGridColumnStyle column, TestMain form, int row)
	{
		return (string)column.GetType().GetMethod("GetText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(column, new[] { form.Grid.dataView[row][column.MappingName] });
	}

	private void SetFolder()
	{
		// Written before TestMain.Run, so the form finds the folder as it starts.
		Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + @"\Parametry").SetValue("Katalog", _folder);
	}

	[Fact]
	public void List_ShowsTheOrdersOfTodayFormatted()
	{
		// The invariant culture gives the comma and the point that "1,234.500" expects from the
		// Wartość format.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		TestMain.Run(form =>
		{
			GridColumnStylesCollection columns = form.Grid.TableStyles[0].GridColumnStyles;
			// The header-less first column is left out when GridView numbers the sortable columns,
			// so Data sprzedaży is sort column 1.
			Assert.Equal(new[] { "", "Data sprzedaży", "Numer", "Kontrahent", "Wartość", "Eksport" }, columns.Cast<DataGridColumnStyle>().Select(c => c.HeaderText));
			Assert.Contains("ZD 1/MAG/2026", form.Numbers);
			Assert.DoesNotContain("FS 1/MAG/2026", form.Numbers);
			int row = Array.IndexOf(form.Numbers, "ZD 1/MAG/2026");
			Assert.Equal(Today.ToString("yyyy-MM-dd"), Text(columns[1], form, row));
			Assert.Equal("Hurtownia Alfa Sp. z o.o.", Text(columns[3], form, row));
			Assert.Equal("1,234.500", Text(columns[4], form, row));
			// 0 because the constructor reset dok_FakturaUproszczona, which this column follows,
			// as the refresh test shows.
			Assert.Equal(0, form.Grid.dataView[row]["w_Export"]);
			Assert.Equal(Period(Today, Today), form.Get<ToolStripLabel>("lOkres").Text);
		});
	}

	[Fact]
	public void Sort_ByMenuAndHeader_ReordersAndTicksOneItem()
	{
		string[] items = { "mnData", "mnNumer", "mnKontrahent", "mnWartosc", "mnWyeksportowane" };
		TestMain.Run(form =>
		{
			// ActualMonth lists both sample orders, since order 2 is dated the first of the month,
			// so each sort has two rows to reorder.
			form.Get<ToolStripComboBox>("tcmbOkres").ComboBox.SelectedIndex = (int)DataInterface.Symbol.ActualMonth;
			foreach (string item in items)
			{
				form.Press(item);
				// Each item's Tag holds the column it sorts by, and ascending is the starting
				// direction.
				Assert.Equal(form.Get<ToolStripMenuItem>(item).Tag + " ASC", form.Grid.dataView.Sort);
				Assert.Equal(new[] { item }, items.Where(i => form.Get<ToolStripMenuItem>(i).Checked));
			}

			form.Press("mnNumer");
			form.Press("mnMalejaco");
			Assert.Equal(new[] { "ZD 2/MAG/2026", "ZD 1/MAG/2026" }, form.Numbers);
			Assert.True(form.Get<ToolStripMenuItem>("mnMalejaco").Checked);
			Assert.False(form.Get<ToolStripMenuItem>("mnRosnaco").Checked);
			form.Press("mnRosnaco");
			Assert.Equal(new[] { "ZD 1/MAG/2026", "ZD 2/MAG/2026" }, form.Numbers);

			// A click on the Kontrahent header sorts by it; a second click turns the direction.
			Rectangle cell = form.Grid.GetCellBounds(0, 3);
			// OnMouseDown is protected, so it is called through reflection; the point lies 5
			// pixels above the first row's Kontrahent cell, in its header.
			MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
			mouseDown.Invoke(form.Grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 10, cell.Y - 5, 0) });
			// The first click only changes the column, so the order stays ascending, as mnRosnaco
			// left it; the second click on the same header turns it to DESC.
			Assert.Equal(new[] { "ZD 2/MAG/2026", "ZD 1/MAG/2026" }, form.Numbers);
			mouseDown.Invoke(form.Grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 10, cell.Y - 5, 0) });
			Assert.Equal("adrh_Nazwa DESC", form.Grid.dataView.Sort);
			Assert.Equal(new[] { "ZD 1/MAG/2026", "ZD 2/MAG/2026" }, form.Numbers);
			// The header click also moves the menu ticks, so both paths leave the same state.
			Assert.Equal(new[] { "mnKontrahent" }, items.Where(i => form.Get<ToolStripMenuItem>(i).Checked));
			Assert.True(form.Get<ToolStripMenuItem>("mnMalejaco").Checked);
		});
	}

	[Fact]
	public void Refresh_ReloadsAndKeepsTheSortAndTheSelectedOrder()
	{
		TestMain.Run(form =>
		{
			form.Get<ToolStripComboBox>("tcmbOkres").ComboBox.SelectedIndex = (int)DataInterface.Symbol.ActualMonth;
			form.Press("mnWartosc");
			form.Press("mnMalejaco");
			form.Select("ZD 2/MAG/2026");
			// The order is marked in the database behind the form's back, so only the refresh can
			// show it.
			Database.Scalar("UPDATE dok__Dokument SET dok_FakturaUproszczona = 1 WHERE dok_Id = 2");

			form.Press("mnOdswiez");

			Assert.Equal("dok_WartBrutto DESC", form.Grid.dataView.Sort);
			// After the reload, order 2 is still the current row under the descending sort by
			// value, and it shows the new flag.
			Assert.Equal("ZD 2/MAG/2026", form.Numbers[form.Grid.CurrentRowIndex]);
			Assert.Equal(1, form.Grid.dataView[form.Grid.CurrentRowIndex]["w_Export"]);
		});
	}

	[Fact]
	public void Layout_IsKeptWhenZakonczClosesTheWindow()
	{
		TestMain.Run(form =>
		{
			form.Bounds = new Rectangle(30, 40, 900, 500);
			// The second run expects 137, so this relies on the column starting 100 pixels wide;
			// the width change itself stores the new width under the header text.
			form.Grid.TableStyles[0].GridColumnStyles["dok_NrPelny"].Width += 37;
			form.Grid.RowHeight = 30;
			// Closing through Zakończ must still store the bounds and the row height, which the
			// second run reads back from the registry.
			form.Press("mnZakoncz");
			Assert.False(form.Visible);
		});
		TestMain.Run(form =>
		{
			Assert.Equal(new Rectangle(30, 40, 900, 500), form.Bounds);
			Assert.Equal(137, form.Grid.TableStyles[0].GridColumnStyles["dok_NrPelny"].Width);
			Assert.Equal(30, form.Grid.RowHeight);
			// The table style must take the restored height too, not only the grid.
			Assert.Equal(30, form.Grid.TableStyles[0].PreferredRowHeight);
		});
	}

	[Fact]
	public void Period_SetsTheLabelAndTheList_ThroughTheDialogsToo()
	{
		// DayOfWeek counts Sunday as 0, so the week runs Sunday to Saturday: on a Wednesday, week
		// is 3, giving Today-3 to Today+3.
		int week = (int)Today.DayOfWeek;
		// The quarter starts in month 1, 4, 7 or 10: for May, (5 - 1) / 3 * 3 + 1 = 4.
		DateTime quarter = new DateTime(Today.Year, (Today.Month - 1) / 3 * 3 + 1, 1);
		DateTime month = new DateTime(Today.Year, Today.Month, 1);
		// Each period's expected row count is the number of these two order dates that fall inside
		// it.
		DateTime[] orders = { Today, month };
		// February of last year holds no sample orders, so after the month dialog the list must be
		// empty.
		DateTime february = new DateTime(Today.Year - 1, 2, 1);
		string februaryPeriod = Period(february, february.AddMonths(1).AddDays(-1));
		(DateTime From, DateTime To)[] periods =
		{
			(Today, Today), (Today.AddDays(-week), Today.AddDays(6 - week)), (month, month.AddMonths(1).AddDays(-1)),
			(quarter, quarter.AddMonths(3).AddDays(-1)), (new DateTime(Today.Year, 1, 1), new DateTime(Today.Year, 12, 31)),
			(Today.AddDays(-7), Today), (Today.AddDays(-30), Today)
		};
		TestMain.Run(form =>
		{
			ComboBox okres = form.Get<ToolStripComboBox>("tcmbOkres").ComboBox;
			ToolStripLabel label = form.Get<ToolStripLabel>("lOkres");
			// Runs from the last fixed period down to Today, so each SelectedIndex is a real
			// change; the form starts on Today, so stepping up from index 0 would not fire the
			// handler.
			for (int i = periods.Length - 1; i >= 0; i--)
			{
				okres.SelectedIndex = i;
				Assert.Equal(Period(periods[i].From, periods[i].To), label.Text);
				Assert.Equal(orders.Count(d => d >= periods[i].From && d <= periods[i].To), form.Grid.dataView.Count);
			}

			// dowolny miesiąc: February of last year.
			Dialogs.Answer(() => okres.SelectedIndex = (int)DataInterface.Symbol.CustomMonth, dialog =>
			{
				((DateTimePicker)dialog.Controls["dtpOd"]).Value = february.AddDays(9);
				((Button)dialog.Controls["bOk"]).PerformClick();
			});
			Assert.Equal(februaryPeriod, label.Text);
			Assert.Empty(form.Grid.dataView);

			// dowolny okres: Anuluj puts back the previous choice; OK takes the dates.
			Dialogs.Answer(() => okres.SelectedIndex = (int)DataInterface.Symbol.CustomDateSpan, dialog => ((Button)dialog.Controls["bAnuluj"]).PerformClick());
			Assert.Equal((int)DataInterface.Symbol.CustomMonth, okres.SelectedIndex);
			Assert.Equal(februaryPeriod, label.Text);
			Dialogs.Answer(() => okres.SelectedIndex = (int)DataInterface.Symbol.CustomDateSpan, dialog =>
			{
				// The span dialog opens with the last from date, the first of February, because
				// the month dialog turned the tenth into the first day of its month.
				Assert.Equal(february, ((DateTimePicker)dialog.Controls["dtpOd"]).Value);
				((DateTimePicker)dialog.Controls["dtpOd"]).Value = month;
				((DateTimePicker)dialog.Controls["dtpDo"]).Value = Today;
				((Button)dialog.Controls["bOk"]).PerformClick();
			});
			Assert.Equal(Period(month, Today), label.Text);
			Assert.Equal(orders.Distinct().Count(), form.Grid.dataView.Count);
		});
	}

	[Fact]
	public void Parametry_StoresTheFolderThatFrmMainReadsAgain()
	{
		// A folder stored before the form opens must show in the dialog's box.
		Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + @"\Parametry").SetValue("Katalog", "/poprzedni");
		TestMain.Run(form =>
		{
			Dialogs.Answer(() => form.Press("mnParametry"), dialog =>
			{
				Assert.Equal("/poprzedni", dialog.Controls["tbKatalog"].Text);
				dialog.Controls["tbKatalog"].Text = _folder;
				((Button)dialog.Controls["bOk"]).PerformClick();
			});
			// The form's own field already holds the new folder, without a restart.
			Assert.Equal(_folder, form.Get<string>("_katalog"));
		});
		// Checked after the form has closed: BOkClick wrote the folder to the registry.
		Assert.Equal(_folder, Registry.CurrentUser.OpenSubKey(DataInterface.AppRegistryPath + @"\Parametry").GetValue("Katalog"));
	}

	[Fact]
	public void Export_WritesTheOrdersCodedItems_AndMarksIt()
	{
		// A folder that no one can write to: the export fails and a second one may start.
		Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + @"\Parametry").SetValue("Katalog", "/proc");
		List<string> messages = new List<string>();
		TestMain.Run(form =>
		{
			form.Select("ZD 1/MAG/2026");
			// The failed write shows a single message, answered with OK.
			Dialogs.Answer(() => form.Press("toolStripButton4"), Dialogs.Reply(DialogResult.OK, messages));
			Assert.StartsWith("Eksport: Wystąpił błąd.", Assert.Single(messages));
			// The wait label is hidden and the order is not marked, so a second export can start.
			Assert.False(form.Get<Label>("lWait").Visible);
			Assert.Equal((short)0, Database.Scalar("SELECT dok_FakturaUproszczona FROM dok__Dokument WHERE dok_Id = 1"));
			messages.Clear();

			Dialogs.Answer(() => form.Press("mnParametry"), dialog =>
			{
				dialog.Controls["tbKatalog"].Text = _folder;
				((Button)dialog.Controls["bOk"]).PerformClick();
			});
			Dialogs.Answer(() => form.Press("toolStripButton4"), Dialogs.Reply(DialogResult.OK, messages));

			string file = Assert.Single(Directory.GetFiles(_folder));
			// The order number with spaces and slashes turned into underscores, then a 14-digit
			// suffix.
			Assert.Matches(@"^ZD_1_MAG_2026_\d{14}\.csv$", Path.GetFileName(file));
			// Only the coded items, after a header line, with \n line ends.
			Assert.Equal("kod produktu,ilosc\nALFA-001,2\nALFA-002,10\n", File.ReadAllText(file));
			Assert.Equal((short)1, Database.Scalar("SELECT dok_FakturaUproszczona FROM dok__Dokument WHERE dok_Id = 1"));
			Assert.Equal("ZD 1/MAG/2026", form.Numbers[form.Grid.CurrentRowIndex]);
			Assert.Equal(1, form.Grid.dataView[form.Grid.CurrentRowIndex]["w_Export"]);
		});
		// The success text is the only message recorded after Clear.
		Assert.Equal(new[] { "Eksport: Wyeksportowano towary z zamówienia 'ZD 1/MAG/2026'." }, messages);
	}

	[Fact]
	public void Export_WarnsWithoutAFolder()
	{
		List<string> messages = new List<string>();
		// The constructor cleared Katalog, so the export stops at a warning and marks no order.
		TestMain.Run(form => Dialogs.Answer(() => form.Press("mnEksport"), Dialogs.Reply(DialogResult.OK, messages)));
		Assert.StartsWith("Brak katalogu: ", Assert.Single(messages));
		Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM dok__Dokument WHERE dok_FakturaUproszczona = 1"));
	}

	[Fact]
	public void Export_AsksAboutItemsWithoutACode_NoSkipsAndYesWritesTheCodedOnes()
	{
		SetFolder();
		List<string> messages = new List<string>();
		TestMain.Run(form =>
		{
			form.Get<ToolStripComboBox>("tcmbOkres").ComboBox.SelectedIndex = (int)DataInterface.Symbol.ActualMonth;
			form.Select("ZD 2/MAG/2026");
			// Order 2 has an item without a code, so the form asks first; No writes no file and
			// leaves the order unmarked.
			Dialogs.Answer(() => form.Press("mnEksport"), Dialogs.Reply(DialogResult.No, messages));
			Assert.Empty(Directory.GetFiles(_folder));
			Assert.Equal((short)0, Database.Scalar("SELECT dok_FakturaUproszczona FROM dok__Dokument WHERE dok_Id = 2"));

			// Yes writes only the coded item, and OK then answers the success message; the
			// question stays as messages[0].
			Dialogs.Answer(() => form.Press("mnEksport"), Dialogs.Reply(DialogResult.Yes, messages), Dialogs.Reply(DialogResult.OK, messages));
			Assert.Equal("kod produktu,ilosc\nBETA-10,3\n", File.ReadAllText(Assert.Single(Directory.GetFiles(_folder))));
			Assert.Equal((short)1, Database.Scalar("SELECT dok_FakturaUproszczona FROM dok__Dokument WHERE dok_Id = 2"));
		});
		Assert.StartsWith("Eksport: Na dokumencie 'ZD 2/MAG/2026' znajdują się towary bez symbolu dostawcy", messages[0]);
	}
}
