#region Using directives

using System.Data;
using System.Data.OleDb;
#endregion

namespace ExportZD
{
	/// <summary>
	/// The plug-in's registry key, its periods and its queries.
	/// </summary>
	public static class DataInterface
	{
		#region Properties

		/// <summary>
		/// HKCU key under which the forms keep their layout and the parameters.
		/// </summary>
		public const string AppRegistryPath = @"Software\ExportZD";

		/// <summary>
		/// Periods of the Okres box, in the order of its items.
		/// </summary>
		public enum Symbol
		{
			Today,
			ActualWeek,
			ActualMonth,
			ActualQuarter,
			ActualYear,
			Last7Days,
			Last30Days,
			CustomMonth,
			CustomDateSpan
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs the query on the given connection and returns a view of its result.
		/// </summary>
		public static DataView GetDataView(OleDbConnection connection, string sqlQuery)
		{
			DataTable table = new DataTable(@"Dokumenty");
			using (OleDbDataAdapter adapter = new OleDbDataAdapter(sqlQuery, connection))
			{
				adapter.Fill(table);
			}
			return new DataView(table);
		}

		#endregion
	}
}
