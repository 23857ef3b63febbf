/*
 * Lists documents of type 15 issued within a chosen date range and writes the supplier symbols and
 * quantities of one selected document's items to a CSV file in a configured folder, then flags
 * that document in the database as exported. Loading runs a licence check and then InitForm, which
 * fills and formats the grid and restores the window layout from the registry. The period combo
 * box sets the _dtFrom/_dtTo range, and MnOdswiezClick reloads the list for it. The _loadForm and
 * _processing flags make event handlers return early while the form changes controls itself or an
 * export is running. The registry also holds the column widths, the row height and the output
 * folder.
 */
#region Using directives

using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ADODB;
using Microsoft.Win32;
using Symbol = ExportZD.DataInterface.Symbol;
#endregion

namespace ExportZD
{
	public partial class frmMain : Form
	{
		#region Properties

		/// <summary>
		/// Built in the constructor and opened in FrmMainLoad; every query shares it until
		/// FrmMainClosed closes and disposes it.
		/// </summary>
		private OleDbConnection _connection;

		/// <summary>
		/// True while an export runs; refresh and period changes return at once while it is set.
		/// </summary>
		private bool _processing;

		/// <summary>
		/// Set around programmatic changes of tcmbOkres so its SelectedIndexChanged handler ignores
		/// them.
		/// </summary>
		private bool _loadForm;

		/// <summary>
		/// Also the designer's minimum form size and the fallback width when the registry holds no
		/// usable value.
		/// </summary>
		private const int _startWidth = 780;

		private const int _startHeight = 360;

		/// <summary>
		/// Index of the last period the user confirmed, restored when a custom-period dialog is
		/// cancelled; starts at 0.
		/// </summary>
		private int _dateLastSelected;

		private DateTime _dtFrom = DateTime.Today;

		private DateTime _dtTo = DateTime.Today;

		/// <summary>
		/// Output folder for CSV files, read by ReadParameters; empty means not configured.
		/// </summary>
		private string _katalog = string.Empty;

		#endregion

		#region Constructors/Destructors

		public frmMain(Connection con, int magId)
		{
			InitializeComponent();

			string connectionString = con.ConnectionString;
			// Appends a separator only when one is missing, so the added keywords never run into
			// the last existing value.
			if (!connectionString[connectionString.Length - 1].Equals(';'))
			{
				connectionString += ";";
			}
			connectionString += "Connection Timeout=100;Current Language=Polish;";
			_connection = new OleDbConnection(connectionString);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Form events

		private void FrmMainLoad(object sender, EventArgs e)
		{
			DateTime now = DateTime.Today;
			// Cutoff for running without a listed licence; see the check below.
			DateTime ekEnd = new DateTime(2022, 9, 1);

			string[] licences = {"LICENCE_HASH_PLACEHOLDER_1", "LICENCE_HASH_PLACEHOLDER_2", "LICENCE_HASH_PLACEHOLDER_3", "LICENCE_HASH_PLACEHOLDER_4"};

			try
			{
				_connection.Open();

				using (var cmd = _connection.CreateCommand())
				{
					// sprawdzenie licencji
					string nip = string.Empty;
					// Reads the tax number stored on the address record with type 8 and object id
					// 1; a missing or NULL value leaves nip empty before hashing.
					cmd.CommandText = @"SELECT adr_NIP FROM adr__Ewid WHERE (adr_TypAdresu = 8) AND (adr_IdObiektu = 1)";
					object val = cmd.ExecuteScalar();
					if ((val != null) && (!Convert.IsDBNull(val)))
					{
						nip = val.ToString();
					}

					string hashedNIP = StringExtensions.MD5(StringExtensions.GetNIP(nip));

					// Takes the later of the newest document date and the newest finance date;
					// ISNULL turns an empty table into the current server time, so the result is
					// never NULL for empty tables.
					cmd.CommandText = @"SELECT MAX(DataWyst) FROM (";
					// data dokumentów
					cmd.CommandText += " SELECT ISNULL(MAX(dok_DataWyst), GETDATE()) AS DataWyst FROM dok__Dokument";
					cmd.CommandText += " UNION";
					// data rozrachunków
					cmd.CommandText += " SELECT ISNULL(MAX(nzf_Data), GETDATE()) AS DataWyst FROM nz__Finanse) AS D";

					val = cmd.ExecuteScalar();
					if ((val != null) && (!Convert.IsDBNull(val)))
					{
						now = (DateTime)val;
					}

					// When the hash is not in the list, the program may still run only if both the
					// system date and the newest data date are on or before the cutoff; otherwise
					// it closes.
					if (!licences.Where(x => x == hashedNIP).Any())
					{
						if ((DateTime.Today > ekEnd) || (now > ekEnd))
						{
							MessageBox.Show(this, string.Format(@"Brak licencji dla podmiotu o numerze NIP {0}.", nip), @"Brak licencji", MessageBoxButtons.OK, MessageBoxIcon.Error);
							Close();
							return;
						}
					}
				}

				InitForm();
			}
			catch (Exception ex)
			{
				// Any failure while connecting or checking closes the form, since the rest of the
				// form needs the connection.
				MessageBox.Show(this, "Wystąpił błąd.\n" + ex.Message, "Błąd krytyczny", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
			}
		}

		/// <summary>
		/// Loads the list and the window layout: the steps of the load that follow the licence check.
		/// </summary>
		private void InitForm()
		{
			// Detaches the old view before disposing it so the grid never holds a disposed source.
			if (myResultGrid.DataSource != null)
			{
				DataView temp = (DataView)myResultGrid.DataSource;
				myResultGrid.DataSource = null;
				temp.Dispose();
			}

			ReadParameters();

			// The flag makes the SelectedIndexChanged handler skip this change; _dtFrom and _dtTo
			// already hold today from their initializers, so only the label needs setting.
			_loadForm = true;
			tcmbOkres.SelectedIndex = (int)Symbol.Today;
			SetLabelValue();
			_loadForm = false;

			myResultGrid.DataSource = GetData();
			FormatGrid();
			myResultGrid.SortChanged += SortChanged;
			// Sorts by the first "order by" item, the sale date column, and checks that item.
			SortList(mnUporzadkuj.DropDownItems[0], null);

			ActiveControl = myResultGrid;
			myResultGrid.Focus();

			// odczyt z rejestru rozmiaru i układu okna
			string path = DataInterface.AppRegistryPath + @"\Dokumenty";
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(path);
			if (regKey == null)
			{
				regKey = Registry.CurrentUser.CreateSubKey(path);
			}

			if (regKey != null)
			{
				// WriteToRegistry stores State as an int. A maximized window keeps its default
				// bounds because no size or position is saved for it.
				if ((int)regKey.GetValue(@"State", FormWindowState.Normal) == (int)FormWindowState.Maximized)
					WindowState = FormWindowState.Maximized;
				else
				{
					int startValue = _startWidth;
					// Each bound falls back to a default when the stored value is missing or not a
					// number; X and Y default to centring on the primary screen, e.g. screen width
					// 1920 and Width 780 give Left 570.
					if (int.TryParse(regKey.GetValue("Width", startValue).ToString(), out startValue))
					{
						Width = startValue;
					}
					else
					{
						Width = _startWidth;
					}
					startValue = _startHeight;
					if (int.TryParse(regKey.GetValue("Height", startValue).ToString(), out startValue))
					{
						Height = startValue;
					}
					else
					{
						Height = _startHeight;
					}
					startValue = (Screen.PrimaryScreen.Bounds.Width - Width) / 2;
					if (int.TryParse(regKey.GetValue("X", startValue).ToString(), out startValue))
					{
						Left = startValue;
					}
					else
					{
						Left = (Screen.PrimaryScreen.Bounds.Width - Width) / 2;
					}
					startValue = (Screen.PrimaryScreen.Bounds.Height - Height) / 2;
					if (int.TryParse(regKey.GetValue("Y", startValue).ToString(), out startValue))
					{
						Top = startValue;
					}
					else
					{
						Top = (Screen.PrimaryScreen.Bounds.Height - Height) / 2;
					}
				}

				// Centres the wait label for the restored size, since ResizeEnd is not raised by
				// these assignments.
				FrmMainResizeEnd(null, null);
			}
		}

		private void FrmMainFormClosed(object sender, FormClosedEventArgs e)
		{
			if (_connection != null)
			{
				if (_connection.State == ConnectionState.Open)
				{
					// Closes before disposing so an open connection is released even if the load
					// failed half-way.
					_connection.Close();
				}
				_connection.Dispose();
			}

			// Runs after the connection is gone; it only touches the registry and the grid's row
			// height.
			WriteToRegistry();
		}

		private void FrmMainResizeEnd(object sender, EventArgs e)
		{
			// Centres the label over the grid; e.g. grid Top 49, Height 277 and label Height 33
			// give Top 49 + 122 = 171.
			lWait.Top = myResultGrid.Top + ((myResultGrid.Height - lWait.Height) / 2);
			lWait.Left = myResultGrid.Left + ((myResultGrid.Width - lWait.Width) / 2);
		}
		#endregion

		#region Menu events

		private void MnOdswiezClick(object sender, EventArgs e)
		{
			// A refresh during an export would replace the view the export is reading from.
			if (_processing)
			{
				return;
			}

			// SortedColumn counts headed columns from 1, while the "order by" menu items are
			// counted from 0, so subtracting one gives the matching item.
			int actSortCol = myResultGrid.SortedColumn - 1;
			int rowID = -1;
			// rowID stays -1 for an empty list, and no reloaded row can match it.
			if (myResultGrid.dataView.Count > 0)
			{
				Int32.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex][@"dok_Id"].ToString(), out rowID);
			}

			if (myResultGrid.DataSource != null)
			{
				DataView temp = (DataView)myResultGrid.DataSource;
				myResultGrid.DataSource = null;
				temp.Dispose();
			}

			myResultGrid.DataSource = GetData();
			// Reapplies the sort column through the menu item, then looks the remembered document
			// up by dok_Id because its row index may change after reload and sort.
			SortList(mnUporzadkuj.DropDownItems[actSortCol], null);
			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if ((int)myResultGrid.dataView[i][@"dok_Id"] == rowID)
				{
					myResultGrid.CurrentRowIndex = i;
					break;
				}
			}

			ActiveControl = myResultGrid;
			myResultGrid.Focus();
		}

		private void MnZakonczClick(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region Methods

		private DataView GetData()
		{
			// w_Export is 1 only when dok_FakturaUproszczona is 1, and 0 for any other value
			// including NULL.
			string sqlQuery = @"SELECT dok_Id, dok_DataWyst, dok_NrPelny, adrh_Nazwa, dok_WartBrutto, (CASE WHEN dok_FakturaUproszczona = 1 THEN 1 ELSE 0 END) AS w_Export FROM dok__Dokument";
			sqlQuery += @" INNER JOIN adr_Historia ON dok__Dokument.dok_OdbiorcaAdreshId = adr_Historia.adrh_Id";
			sqlQuery += @" WHERE dok_Typ = 15";
			// Dates go in as yyyyMMdd literals and BETWEEN includes both ends, so a one-day range
			// such as Today returns that whole day's documents.
			sqlQuery += @" AND dok_DataWyst BETWEEN '" + _dtFrom.ToString(@"yyyyMMdd") + @"' AND '" + _dtTo.ToString(@"yyyyMMdd") + @"'";
			return DataInterface.GetDataView(_connection, sqlQuery);
		}

		private void FormatGrid()
		{
			myResultGrid.RegisterPrefsPath = DataInterface.AppRegistryPath + @"\Dokumenty";
			// CreateSubKey opens the key when it exists, so stored widths survive; a null key
			// leaves every column at its default width.
			RegistryKey regKey = Registry.CurrentUser.CreateSubKey(myResultGrid.RegisterPrefsPath);

			myResultGrid.TableStyles.Clear();
			DataGridTableStyle dtsDokumenty = new DataGridTableStyle
			{
				AllowSorting = false,
				ColumnHeadersVisible = true,
				RowHeadersVisible = false,
				DataGrid = myResultGrid,
				ForeColor = myResultGrid.ForeColor,
				AlternatingBackColor = Color.FromArgb(240, 240, 240),
				BackColor = Color.White,
				GridLineColor = Color.FromArgb(231, 231, 234),
				HeaderBackColor = Color.Gray,
				HeaderForeColor = Color.FromArgb(255, 255, 255),
				SelectionBackColor = Color.FromArgb(12, 7, 169),
				SelectionForeColor = Color.FromArgb(255, 255, 255),
				RowHeaderWidth = 0,
				ReadOnly = true,
				MappingName = myResultGrid.dataView.Table.TableName
			};

			try
			{
				{
					// The arrow column has an empty header, which SortList and SortChanged use to
					// leave it out when counting sortable columns.
					var column = new Sirius.ArrowColumn(myResultGrid) { Width = 20, MappingName = @"dok_Id", HeaderText = String.Empty };
					dtsDokumenty.GridColumnStyles.Add(column);
				}
				{
					Sirius.DateColumn column = new Sirius.DateColumn(myResultGrid, myResultGrid.Font)
					{ MappingName = @"dok_DataWyst", HeaderText = @"Data sprzedaży", StringFormat = @"yyyy-MM-dd" };
					// ListNumber is the column's position in the DataTable; IndexOf gives -1 if
					// the query lacks the column.
					column.ListNumber = myResultGrid.dataView.Table.Columns.IndexOf(column.MappingName);
					int startWidth = 100;
					if (regKey != null)
					{
						// The width is stored under the header text; a missing or non-numeric
						// value keeps the default of 100.
						Int32.TryParse(regKey.GetValue(column.HeaderText, startWidth).ToString(), out startWidth);
					}
					column.Width = startWidth;
					dtsDokumenty.GridColumnStyles.Add(column);
				}
				{
					Sirius.TextColumn column = new Sirius.TextColumn(myResultGrid, myResultGrid.Font)
					{ MappingName = @"dok_NrPelny", HeaderText = @"Numer" };
					column.ListNumber = myResultGrid.dataView.Table.Columns.IndexOf(column.MappingName);
					int startWidth = 100;
					if (regKey != null)
					{
						Int32.TryParse(regKey.GetValue(column.HeaderText, startWidth).ToString(), out startWidth);
					}
					column.Width = startWidth;
					dtsDokumenty.GridColumnStyles.Add(column);
				}
				{
					Sirius.TextColumn column = new Sirius.TextColumn(myResultGrid, myResultGrid.Font)
					{ MappingName = @"adrh_Nazwa", HeaderText = @"Kontrahent" };
					column.ListNumber = myResultGrid.dataView.Table.Columns.IndexOf(column.MappingName);
					int startWidth = 250;
					if (regKey != null)
					{
						Int32.TryParse(regKey.GetValue(column.HeaderText, startWidth).ToString(), out startWidth);
					}
					column.Width = startWidth;
					dtsDokumenty.GridColumnStyles.Add(column);
				}
				{
					Sirius.TextColumn column = new Sirius.TextColumn(myResultGrid, myResultGrid.Font)
					{ MappingName = @"dok_WartBrutto", HeaderText = @"Wartość", StringFormat = @"{0:#,##0.000}", StringAlignment = StringAlignment.Far };
					column.ListNumber = myResultGrid.dataView.Table.Columns.IndexOf(column.MappingName);
					int startWidth = 100;
					if (regKey != null)
					{
						Int32.TryParse(regKey.GetValue(column.HeaderText, startWidth).ToString(), out startWidth);
					}
					column.Width = startWidth;
					dtsDokumenty.GridColumnStyles.Add(column);
				}
				{
					Sirius.ImageColumn column = new Sirius.ImageColumn(myResultGrid, myImageListEksport)
					{ MappingName = @"w_Export", HeaderText = @"Eksport", ImageAlignment = StringAlignment.Center };
					column.ListNumber = myResultGrid.dataView.Table.Columns.IndexOf(column.MappingName);
					int startWidth = 60;
					if (regKey != null)
					{
						Int32.TryParse(regKey.GetValue(column.HeaderText, startWidth).ToString(), out startWidth);
					}
					column.Width = startWidth;
					dtsDokumenty.GridColumnStyles.Add(column);
				}

				myResultGrid.TableStyles.Add(dtsDokumenty);
				// The grid uses the style from here on, so only one left unfinished by an error is disposed.
				dtsDokumenty = null;
			}
			finally
			{
				if (dtsDokumenty != null)
				{
					dtsDokumenty.Dispose();
				}
			}
		}

		private void SortList(object sender, EventArgs arg)
		{
			// The direction items only change SortAscent and keep the current column; any other
			// sender must be an "order by" item whose Tag holds a column name.
			if (sender.Equals(mnRosnaco))
			{
				mnRosnaco.Checked = true;
				mnMalejaco.Checked = false;
				myResultGrid.SortAscent = true;
			}
			else
				if (sender.Equals(mnMalejaco))
			{
				mnRosnaco.Checked = false;
				mnMalejaco.Checked = true;
				myResultGrid.SortAscent = false;
			}
			else
			{
				int actSortCol = 0;
				int actSelCol = 0;
				string key = ((ToolStripMenuItem)sender).Tag.ToString();
				// Counts only headed columns so the first one is 1; e.g. Tag "adrh_Nazwa" matches
				// the third headed column and sets SortedColumn to 3. A tag with no match leaves
				// it at 0.
				foreach (DataGridColumnStyle col in myResultGrid.TableStyles[0].GridColumnStyles)
				{
					if (!col.HeaderText.Equals(String.Empty))
					{
						actSortCol++;
						if (col.MappingName.Equals(key))
						{
							((ToolStripMenuItem)sender).Checked = true;
							actSelCol = actSortCol;
						}
					}
				}
				myResultGrid.SortedColumn = actSelCol;
			}
			myResultGrid.MakeSort();
		}

		private void SortChanged(object sender, EventArgs arg)
		{
			// Menu item i stands for headed column i + 1, so the order of the "order by" items
			// must match the order of the headed grid columns.
			for (int i = 0; i < mnUporzadkuj.DropDownItems.Count; i++)
			{
				if (i == myResultGrid.SortedColumn - 1)
				{
					((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = true;
				}
				else
				{
					((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = false;
				}
			}
			if (myResultGrid.SortAscent)
			{
				mnRosnaco.Checked = true;
				mnMalejaco.Checked = false;
			}
			else
			{
				mnRosnaco.Checked = false;
				mnMalejaco.Checked = true;
			}
		}

		private void WriteToRegistry()
		{
			RegistryKey regKey = null;
			string path = DataInterface.AppRegistryPath + @"\Dokumenty";
			// A minimized window saves nothing about its state or bounds, so the last normal
			// values stay in the registry.
			if (WindowState != FormWindowState.Minimized)
			{
				regKey = Registry.CurrentUser.OpenSubKey(path, true);
				if (regKey == null)
				{
					regKey = Registry.CurrentUser.CreateSubKey(path);
				}

				if (regKey != null)
				{
					regKey.SetValue("State", (int)WindowState);

					// Bounds are written only for a normal window; a maximized one stores just its
					// state.
					if (WindowState == FormWindowState.Normal)
					{
						regKey.SetValue(@"X", Left);
						regKey.SetValue(@"Y", Top);
						regKey.SetValue(@"Width", Width);
						regKey.SetValue(@"Height", Height);
					}
					regKey.Close();
				}
			}

			// Reopened here because the key above was closed, or never opened when the window was
			// minimized; the row height is always written.
			regKey = Registry.CurrentUser.OpenSubKey(path, true);
			if (regKey == null)
			{
				regKey = Registry.CurrentUser.CreateSubKey(path);
			}

			if (regKey != null)
			{
				regKey.SetValue(@"RowHeight", myResultGrid.RowHeight);
				regKey.Close();
			}
		}

		private void mnParametry_Click(object sender, EventArgs e)
		{
			// The folder is read again only when the dialog is confirmed with OK.
			using (var frm = new frmParametry())
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					ReadParameters();
				}
			}
		}

		private void ReadParameters()
		{
			// Cleared first so a missing registry value leaves the folder unset rather than
			// keeping an old one.
			_katalog = string.Empty;
			RegistryKey regKey = Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + @"\Parametry");
			if (regKey != null)
			{
				object value = regKey.GetValue(@"Katalog");
				if (value != null)
				{
					_katalog = value.ToString();
				}
			}
		}

		private void mnEksport_Click(object sender, EventArgs e)
		{
			if ((string.IsNullOrEmpty(_katalog)) || (!Directory.Exists(_katalog)))
			{
				MessageBox.Show(this, @"Nie podano w parametrach programu katalogu do zapisu plików lub podany katalog nie istnieje.",
					@"Brak katalogu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// An empty list has no current row, and a running export must not start a second one.
			if (myResultGrid.dataView.Count == 0 || _processing)
			{
				return;
			}

			int dok_Id = Convert.ToInt32(myResultGrid.dataView[myResultGrid.CurrentRowIndex][@"dok_Id"]);
			string dok_NrPelny = myResultGrid.dataView[myResultGrid.CurrentRowIndex][@"dok_NrPelny"].ToString();
			string dok_DataWyst = myResultGrid.dataView[myResultGrid.CurrentRowIndex][@"dok_DataWyst"].ToString();

			Cursor oldCur = Cursor;
			Cursor = Cursors.WaitCursor;
			// Flag, cursor and label are all restored in the finally block below, on success,
			// error or a "No" answer.
			_processing = true;
			lWait.Visible = true;
			Refresh();

			bool towarBezSymbolu = false;
			try
			{
				using (OleDbCommand cmd = _connection.CreateCommand())
				{
					// ExecuteScalar gives the id of the first item whose product has no supplier
					// symbol, or null when every item has one.
					cmd.CommandText = @"SELECT tw_Id FROM dok_Pozycja";
					cmd.CommandText += @" INNER JOIN tw__Towar ON dok_Pozycja.ob_TowId = tw__Towar.tw_Id";
					cmd.CommandText += @" WHERE ob_DokHanId = ? AND ISNULL(tw_DostSymbol, '') = ''";
					cmd.Parameters.AddWithValue(@"@dokId", dok_Id);
					object val = cmd.ExecuteScalar();
					towarBezSymbolu = (val != null) && (!Convert.IsDBNull(val));
				}
				// Answering Yes clears the flag and exports only items with a symbol; No leaves it
				// set, so nothing is written and no confirmation is shown.
				if ((towarBezSymbolu) && 
					(MessageBox.Show(this, @"Na dokumencie '" + dok_NrPelny + @"' znajdują się towary bez symbolu dostawcy, które nie zostaną wyeksportowane."
					+ Environment.NewLine + @"Czy wyeksportować towary z tego zamówienia?", @"Eksport", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
				{
					towarBezSymbolu = false;
				}

				if (!towarBezSymbolu)
				{
					// Spaces and slashes in the document number become underscores and a 14-digit
					// timestamp is added, e.g. "ZD 5/A" gives "ZD_5_A_" followed by the timestamp
					// and ".csv".
					string path = Path.Combine(_katalog, dok_NrPelny.Replace(@" ", @"_").Replace(@"/", @"_") + @"_" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + @".csv");
					if (File.Exists(path))
					{
						File.Delete(path);
					}

					using (OleDbCommand cmd = _connection.CreateCommand())
					{
						cmd.CommandText = @"SELECT tw_DostSymbol, ob_IloscMag FROM dok_Pozycja";
						cmd.CommandText += @" INNER JOIN tw__Towar ON dok_Pozycja.ob_TowId = tw__Towar.tw_Id";
						cmd.CommandText += @" WHERE ob_DokHanId = ? AND ISNULL(tw_DostSymbol, '') != ''";
						cmd.Parameters.AddWithValue(@"@dokId", dok_Id);
						using (OleDbDataReader dr = cmd.ExecuteReader())
						{
							using (TextWriter tw = new StreamWriter(path, true))
							{
								tw.WriteLine(@"kod produktu,ilosc");
								while (dr.Read())
								{
									// Writes one "symbol,quantity" line per item; the cast drops
									// the fraction, so 2.75 is written as 2.
									tw.WriteLine(string.Format(@"{0},{1}", dr.GetString(0), (int)dr.GetDecimal(1)));
								}
								tw.Close();
							}
							dr.Close();
						}

						// Reuses the command with its dok_Id parameter still attached, filling the
						// single placeholder; the document is flagged only after the file was
						// written.
						cmd.CommandText = @"UPDATE dok__Dokument SET dok_FakturaUproszczona = 1 WHERE dok_Id = ?";
						cmd.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				// A database or file error leaves the order unmarked and is shown instead of the
				// confirmation.
				MessageBox.Show(this, "Wystąpił błąd.\n" + ex.Message, @"Eksport", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				// Cleared before the refresh below, which would otherwise return at once while
				// _processing is set.
				_processing = false;
				lWait.Visible = false;
				Cursor = oldCur;
				Refresh();
			}

			if (!towarBezSymbolu)
			{
				MessageBox.Show(this, @"Wyeksportowano towary z zamówienia '" + dok_NrPelny + @"'.", @"Eksport", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Reloads the list so the exported flag shows; it runs after a "No" answer too, but
			// not after an error.
			MnOdswiezClick(null, null);
		}

		private void SetLabelValue()
		{
			// Produces text such as "od yyyy-MM-dd do yyyy-MM-dd" from the current range.
			lOkres.Text = @"od ";
			lOkres.Text += _dtFrom.ToString(@"yyyy-MM-dd");
			lOkres.Text += @" do ";
			lOkres.Text += _dtTo.ToString(@"yyyy-MM-dd");
		}

		void tcmbOkres_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_loadForm || _processing)
			{
				return;
			}

			Symbol symbol = (Symbol)tcmbOkres.ComboBox.SelectedIndex;
			switch (symbol)
			{
				#region switch

				case Symbol.Today:
					_dtFrom = DateTime.Today;
					_dtTo = DateTime.Today;
					break;
				case Symbol.ActualWeek:
					// DayOfWeek counts Sunday as 0, so the range runs from this week's Sunday to
					// its Saturday. For example, on a Wednesday (3) it is today-3 to today+3.
					_dtFrom = DateTime.Today.AddDays(-1 * Convert.ToInt32(DateTime.Today.DayOfWeek));
					_dtTo = DateTime.Today.AddDays(6 - Convert.ToInt32(DateTime.Today.DayOfWeek));
					break;
				case Symbol.ActualMonth:
					// Goes back to the first of the month and forward to its last day; e.g. on day
					// 15 of a 30-day month, AddDays(-14) and AddDays(15).
					_dtFrom = DateTime.Today.AddDays(-1 * DateTime.Today.Day + 1);
					_dtTo = DateTime.Today.AddDays(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month) - DateTime.Today.Day);
					break;
				case Symbol.ActualQuarter:
					switch (DateTime.Today.Month)
					{
						case 1:
						case 2:
						case 3:
							_dtFrom = new DateTime(DateTime.Today.Year, 1, 1);
							_dtTo = new DateTime(DateTime.Today.Year, 3, 31);
							break;
						case 4:
						case 5:
						case 6:
							_dtFrom = new DateTime(DateTime.Today.Year, 4, 1);
							_dtTo = new DateTime(DateTime.Today.Year, 6, 30);
							break;
						case 7:
						case 8:
						case 9:
							_dtFrom = new DateTime(DateTime.Today.Year, 7, 1);
							_dtTo = new DateTime(DateTime.Today.Year, 9, 30);
							break;
						case 10:
						case 11:
						case 12:
							_dtFrom = new DateTime(DateTime.Today.Year, 10, 1);
							_dtTo = new DateTime(DateTime.Today.Year, 12, 31);
							break;
					}
					break;
				case Symbol.ActualYear:
					_dtFrom = new DateTime(DateTime.Today.Year, 1, 1);
					_dtTo = new DateTime(DateTime.Today.Year, 12, 31);
					break;
				case Symbol.Last7Days:
					// With BETWEEN including both ends, this covers eight calendar days, today
					// included; Last30Days covers 31 in the same way.
					_dtFrom = DateTime.Today.AddDays(-7);
					_dtTo = DateTime.Today;
					break;
				case Symbol.Last30Days:
					_dtFrom = DateTime.Today.AddDays(-30);
					_dtTo = DateTime.Today;
					break;
				case Symbol.CustomMonth:
					using (frmOkres frmOkres = new frmOkres(true, _dtFrom, _dtTo))
					{
						if (frmOkres.ShowDialog(this) == DialogResult.OK)
						{
							_dtFrom = frmOkres.DateFrom;
							_dtTo = frmOkres.DateTo;
						}
						else
						{
							// Cancelling puts back the previous choice under the _loadForm guard,
							// so that change does not open the dialog again, and returns without
							// reloading.
							_loadForm = true;
							tcmbOkres.ComboBox.SelectedIndex = _dateLastSelected;
							_loadForm = false;
							return;
						}
					}
					break;
				case Symbol.CustomDateSpan:
					using (frmOkres frmOkres = new frmOkres(false, _dtFrom, _dtTo))
					{
						if (frmOkres.ShowDialog(this) == DialogResult.OK)
						{
							_dtFrom = frmOkres.DateFrom;
							_dtTo = frmOkres.DateTo;
						}
						else
						{
							_loadForm = true;
							tcmbOkres.ComboBox.SelectedIndex = _dateLastSelected;
							_loadForm = false;
							return;
						}
					}
					break;

					#endregion
			}

			// Stored only after a period was applied, so a cancelled dialog always returns to a
			// confirmed choice.
			_dateLastSelected = tcmbOkres.ComboBox.SelectedIndex;

			SetLabelValue();
			MnOdswiezClick(null, null);
		}
		#endregion
	}
}
