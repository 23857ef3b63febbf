/*
 * Lets the user pick the export folder: the stored one fills the box when the dialog opens, the
 * folder browser starts from it, and only OK writes the box back to the registry.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Microsoft.Win32;
#endregion

namespace ExportZD
{
	/// <summary>
	/// The export folder, kept as Katalog under DataInterface.AppRegistryPath\Parametry, where
	/// frmMain.ReadParameters reads it.
	/// </summary>
	public partial class frmParametry : Form
	{
		#region Properties

		private const string _registryPath = DataInterface.AppRegistryPath + @"\Parametry";

		#endregion

		#region Constructors/Destructors

		public frmParametry()
		{
			InitializeComponent();

			// CreateSubKey also creates a missing key, and Convert.ToString turns a missing
			// Katalog value into an empty box.
			tbKatalog.Text = Convert.ToString(Registry.CurrentUser.CreateSubKey(_registryPath).GetValue(@"Katalog"));
		}

		#endregion

		#region Form events

		private void BWybierzClick(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = tbKatalog.Text })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					tbKatalog.Text = dialog.SelectedPath;
				}
			}
		}

		private void BOkClick(object sender, EventArgs e)
		{
			Registry.CurrentUser.CreateSubKey(_registryPath).SetValue(@"Katalog", tbKatalog.Text);
		}

		#endregion
	}
}
