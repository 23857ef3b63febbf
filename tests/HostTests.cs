/*
 * Tests that the host finds the module and that frmMain refuses to start without a licence or
 * after a database error. Each message box is answered through Dialogs, which records its text.
 * The NIP helpers are checked on one fixed value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExportZD;
using Xunit;

public class HostTests
{
	[Fact]
	public void Host_FindsTheModule_WhoseFrmMainRefusesWithoutLicence()
	{
		List<string> messages = new List<string>();
		bool frmMainOpen = false;
		StringWriter output = new StringWriter();
		// Console.Out is swapped for a StringWriter and restored in finally, so later tests never
		// write into it, even when Run throws.
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			// The handler checks the open forms while the message box is up, which proves frmMain
			// was shown before it refused.
			Dialogs.Answer(() => Host.Program.Run(typeof(frmMain).Assembly.Location, TestMain.ConnectionString),
				box => { frmMainOpen = Application.OpenForms.OfType<frmMain>().Any(); Dialogs.Reply(DialogResult.OK, messages)(box); });
		}
		finally
		{
			Console.SetOut(console);
		}

		Assert.Equal("Nazwa: Eksport ZD\nOpis: Eksport produktów z zamówień do dostawców\nProgramy: 1\n", output.ToString());
		Assert.True(frmMainOpen);
		Assert.Equal(new[] { "Brak licencji: Brak licencji dla podmiotu o numerze NIP 123-456-32-18." }, messages);
		Assert.Empty(Application.OpenForms.OfType<frmMain>());
	}

	[Fact]
	public void LicenceCheck_ShowsAnErrorAndCloses_WhenTheDatabaseFails()
	{
		List<string> messages = new List<string>();
		ADODB.Connection connection = new ADODB.Connection { ConnectionString = TestMain.ConnectionString.Replace("Initial Catalog=exportzd", "Initial Catalog=brak") };
		using (frmMain form = new frmMain(connection, 1))
		{
			Dialogs.Answer(() => form.ShowDialog(), Dialogs.Reply(DialogResult.OK, messages));
			Assert.False(form.Visible);
		}
		Assert.StartsWith("Błąd krytyczny: Wystąpił błąd.\n", Assert.Single(messages));
	}

	[Fact]
	public void StringExtensions_HashTheDigitsOfTheNIP()
	{
		// GetNIP drops the country prefix and dashes, keeping the ten digits.
		Assert.Equal("1234563218", "PL 123-456-32-18".GetNIP());
		Assert.Equal("6f256a366a4858aabf0ffd46cd8ec5db", StringExtensions.MD5("1234563218"));
	}
}
