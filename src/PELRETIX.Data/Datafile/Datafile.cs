/*
 * Loads a datafile's header, its temperature settings and the lists that depend on it from one
 * SQLite file. Construct it with a path, set module, then call Load. Load opens a connection and
 * reads the header from a join of datafile and datafile_temperature. It then fetches the families
 * (each with its own nested lists), the base materials and the help items, and closes the
 * connection in finally even when a step throws.
 */
using System.Collections.Generic;
using System.Text;
using Helper;
using CommonData;

namespace PELRETIX.Data
{
	public class Datafile
	{
		public int ID { get; set; }
		public int UserID { get; set; }
		public string Name { get; set; }
		public string filepath = "";
		public double TempService { get; set; }
		public double TempShort { get; set; }
		public double TempLong { get; set; }

		public List<Family> families;
		public List<BaseMaterial> basematerials;
		public List<HelpItems> helpItems;
		/// <summary>
		/// Load passes this value to Family.GetAll, so it must be set before Load is called.
		/// </summary>
		public ProgramType module;

		public Datafile(string path)
		{
			this.filepath = path;
		}
		
		public void Load()
		{

			var sql = @"SELECT * FROM datafile " +
				   "JOIN datafile_temperature ON datafile_temperature.DatafileID = datafile.ID";

			int connection = HelperSQLite.getConnectionID(filepath);
			try
			{
				// Only the first row of the join is read, and any further rows are ignored.
				GenericSQLiteRow row = HelperSQLite.getSelection(connection, sql).rows[0];
				this.ID = row.GetInt("ID");
				this.UserID = row.GetInt("UserID");
				this.Name = row.GetString("Name", true);
				this.TempService = row.GetDouble("TempService", true);
				this.TempLong = row.GetDouble("TempLong", true);
				this.TempShort = row.GetDouble("TempShort", true);

				// The child queries filter on this.ID, so the header must be read before they run.
				this.families = Family.GetAll(connection, this.ID, this.module);
				this.basematerials = BaseMaterial.GetAll(connection, this.ID);
				this.helpItems = HelpItems.GetAll(connection);
			}
			finally
			{
				HelperSQLite.closeConnection(connection);
			}
		}
	}
}
