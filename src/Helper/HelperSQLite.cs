/*
 * Opens SQLite files read-only, keeps each open connection in a shared concurrent dictionary under
 * an id from an atomic counter, and copies query results into in-memory rows. A caller gets an id
 * from getConnectionID, passes it to getSelection for each query, and ends with closeConnection.
 * Typed row getters turn a NULL or absent column into 0, "" or false when nullable, and throw
 * otherwise.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace Helper
{
	/// <summary>
	/// Opens SQLite datafiles under an int id and reads query results from them
	/// </summary>
	public static class HelperSQLite
	{
		private static ConcurrentDictionary<int, SqliteConnection> connections = new ConcurrentDictionary<int, SqliteConnection>();
		private static int lastID = 0;

		public static int getConnectionID(string path)
		{
			var builder = new SqliteConnectionStringBuilder();
			builder.DataSource = path;
			builder.Mode = SqliteOpenMode.ReadOnly;
			var connection = new SqliteConnection(builder.ToString());
			connection.Open();
			// Interlocked.Increment keeps ids unique across threads; the first id is 1, so 0 is
			// never issued.
			int id = Interlocked.Increment(ref lastID);
			connections[id] = connection;
			return id;
		}

		public static GenericSQLiteSelectionForCdt getSelection(int connection, string sql)
		{
			var selection = new GenericSQLiteSelectionForCdt();
			// An id that was never issued or was already closed makes this indexer throw
			// KeyNotFoundException.
			using (SqliteCommand command = connections[connection].CreateCommand())
			{
				command.CommandText = sql;
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						var row = new GenericSQLiteRow();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							// a later column of the same name wins
							row.values[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
						}
						selection.rows.Add(row);
					}
				}
			}
			return selection;
		}

		public static void closeConnection(int connection)
		{
			SqliteConnection toClose;
			// TryRemove means a second close of the same id finds nothing and does nothing.
			if (connections.TryRemove(connection, out toClose))
			{
				toClose.Dispose();
			}
		}
	}

	public class GenericSQLiteSelectionForCdt
	{
		public List<GenericSQLiteRow> rows = new List<GenericSQLiteRow>();
	}

	/// <summary>
	/// One row of a selection; columns are found without regard to case, as SQLite does
	/// </summary>
	public class GenericSQLiteRow
	{
		internal Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		/// <param name="nullable">true if the column may be NULL or absent: it then gives the default value</param>
		private object GetValue(string column, bool nullable)
		{
			object value;
			// An absent column leaves value null, so it is treated the same as a stored NULL.
			values.TryGetValue(column, out value);
			if (value == null && !nullable)
			{
				throw new InvalidOperationException("The required column " + column + " is NULL or missing");
			}
			return value;
		}

		public int GetInt(string column, bool nullable = false)
		{
			object value = GetValue(column, nullable);
			// SQLite integers arrive as long, so a stored 5 becomes 5; a value beyond the int
			// range makes Convert throw OverflowException.
			return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		public string GetString(string column, bool nullable = false)
		{
			object value = GetValue(column, nullable);
			return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		public decimal GetDecimal(string column, bool nullable = false)
		{
			object value = GetValue(column, nullable);
			return value == null ? 0M : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
		}

		public double GetDouble(string column, bool nullable = false)
		{
			object value = GetValue(column, nullable);
			return value == null ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}

		public bool GetBool(string column, bool nullable = false)
		{
			object value = GetValue(column, nullable);
			// A nullable NULL gives false without calling Convert; a stored 1 gives true.
			return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}
	}
}
