// Stand-in for System.Data.OleDb off Windows, where Mono's OleDb throws NotImplementedException. It
// holds only the members that the plug-in calls and hands each of them to Npgsql against the
// PostgreSQL stand-in of the host's database (stubs/database.sql). ExportZD.csproj compiles it in
// only off Windows, so Windows keeps the real OleDb.
using System.Data.Common;
using System.Text;
using Npgsql;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDisposable
	{
		internal readonly NpgsqlConnection Connection;

		/// <summary>
		/// Reads the server, database, user and password of the host's SQL Server connection string;
		/// its other keys (Provider, Connection Timeout, Current Language) have no use here.
		/// </summary>
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder keys = new DbConnectionStringBuilder { ConnectionString = connectionString };
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder
			{
				Host = (string)keys["Data Source"],
				Database = (string)keys["Initial Catalog"],
				Username = (string)keys["User ID"],
				Password = (string)keys["Password"]
			};
			Connection = new NpgsqlConnection(builder.ConnectionString);
		}

		public ConnectionState State
		{
			get { return Connection.State; }
		}

		public void Open()
		{
			Connection.Open();
		}

		public void Close()
		{
			Connection.Close();
		}

		public void Dispose()
		{
			Connection.Dispose();
		}

		public OleDbCommand CreateCommand()
		{
			return new OleDbCommand(Connection.CreateCommand());
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		private readonly NpgsqlCommand _command;

		internal OleDbCommand(NpgsqlCommand command)
		{
			_command = command;
			Parameters = new OleDbParameterCollection(command);
		}

		public string CommandText { get; set; }

		public OleDbParameterCollection Parameters { get; private set; }

		public object ExecuteScalar()
		{
			return Bind().ExecuteScalar();
		}

		public int ExecuteNonQuery()
		{
			return Bind().ExecuteNonQuery();
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(Bind().ExecuteReader());
		}

		public void Dispose()
		{
			_command.Dispose();
		}

		/// <summary>
		/// OLE DB marks parameters with '?' in order; Npgsql binds unnamed parameters to $1, $2, ...
		/// A '?' inside a quoted literal stays as it is.
		/// </summary>
		internal NpgsqlCommand Bind()
		{
			StringBuilder text = new StringBuilder();
			bool quoted = false;
			int marker = 0;
			foreach (char c in CommandText)
			{
				if (c == '\'')
				{
					quoted = !quoted;
				}
				if (c == '?' && !quoted)
				{
					text.Append('$').Append(++marker);
				}
				else
				{
					text.Append(c);
				}
			}
			_command.CommandText = text.ToString();
			return _command;
		}
	}

	public sealed class OleDbParameterCollection
	{
		private readonly NpgsqlCommand _command;

		internal OleDbParameterCollection(NpgsqlCommand command)
		{
			_command = command;
		}

		/// <summary>
		/// Adds the value in the next position; as in OLE DB, the name does not bind it.
		/// </summary>
		public void AddWithValue(string parameterName, object value)
		{
			_command.Parameters.Add(new NpgsqlParameter { Value = value });
		}
	}

	public sealed class OleDbDataReader : IDisposable
	{
		private readonly NpgsqlDataReader _reader;

		internal OleDbDataReader(NpgsqlDataReader reader)
		{
			_reader = reader;
		}

		public bool Read()
		{
			return _reader.Read();
		}

		public string GetString(int ordinal)
		{
			return _reader.GetString(ordinal);
		}

		public decimal GetDecimal(int ordinal)
		{
			return _reader.GetDecimal(ordinal);
		}

		public void Close()
		{
			_reader.Close();
		}

		public void Dispose()
		{
			_reader.Dispose();
		}
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		private readonly OleDbCommand _command;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			_command = selectConnection.CreateCommand();
			_command.CommandText = selectCommandText;
		}

		public int Fill(DataTable dataTable)
		{
			using (NpgsqlDataReader reader = _command.Bind().ExecuteReader())
			{
				dataTable.Load(reader);
			}
			return dataTable.Rows.Count;
		}

		public void Dispose()
		{
			_command.Dispose();
		}
	}
}
