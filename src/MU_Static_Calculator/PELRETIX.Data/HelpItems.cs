/*
 * Reads every row of the helpfiles table into HelpItems objects holding an ID and a word ID.
 * Datafile.Load calls GetAll once, with no filter.
 */
using System.Collections.Generic;
using Helper;

namespace PELRETIX.Data
{
	public class HelpItems
	{
		public int ID;
		public int WordID;

		internal static List<HelpItems> GetAll(int connection)
		{
			var all = new List<HelpItems>();
			string sql = @"SELECT * FROM helpfiles";
			foreach (GenericSQLiteRow row in HelperSQLite.getSelection(connection, sql).rows)
			{
				var help = new HelpItems();
				help.ID = row.GetInt("ID");
				help.WordID = row.GetInt("wordID");
				all.Add(help);
			}
			return all;
		}
	}
}
