/*
 * Reads the temperature rows of one family into Temperature objects, each holding a key plus
 * minimum, short-term and long-term values. Family.GetAll calls GetAll per family on an open
 * connection.
 */
using System.Collections.Generic;
using Helper;

namespace PELRETIX.Data
{
    public class Temperature
	{
		public int ID { get; set; }
		public int FamilyID { get; set; }
		public int TempKey { get; set; }
		public double MinTemp { get; set; }
		public double ShortTerm { get; set; }
		public double LongTerm { get; set; }

		/// <summary>
		/// Unlike the other loaders, this method is public, and it reads every column without the
		/// extra argument that those loaders pass to GetInt and GetDouble.
		/// </summary>
		public static List<Temperature> GetAll(int connection, int familyID)
		{
			var all = new List<Temperature>();
			string sql = "SELECT * FROM temperature WHERE FamilyID = " + familyID;
			foreach(GenericSQLiteRow row in HelperSQLite.getSelection(connection, sql).rows)
			{								
				Temperature temp = new Temperature();
				temp.ID = row.GetInt("ID");
				temp.FamilyID = row.GetInt("FamilyID");
				temp.TempKey = row.GetInt("TempKey");
				temp.MinTemp = row.GetDouble("MinTemp");
				temp.ShortTerm = row.GetDouble("ShortTerm");
				temp.LongTerm = row.GetDouble("LongTerm");
				all.Add(temp);
			}
			return all;
		}
	}
}
