/*
 * Loads the per-language rows of one family from the family_information table, one
 * FamilyInformation object per row. Family.GetAll calls GetAll for each family on a connection
 * that is already open. Family's lookup methods then choose among these rows by LanguageID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Helper;

namespace PELRETIX.Data
{
	public class FamilyInformation
	{
		public int ID { get; set; }
		public int FamilyID { get; set; }
		public int LanguageID { get; set; }
		public string Approval { get; set; }
		public string Type { get; set; }
		public string Anchor { get; set; }
		public string Text { get; set; }
		public int PdfID { get; set; }
		public int PdfApprovalID { get; set; }
		
		/// <summary>
		/// The caller owns the connection, and this method neither opens nor closes it. The list
		/// keeps the order in which the query returns rows, and Family's fallbacks rely on that
		/// order through family_infos[0].
		/// </summary>
		internal static List<FamilyInformation> GetAll(int connection, int familyID)
		{
			var all = new List<FamilyInformation>();
			string sql = @"select * from family_information WHERE familyID = " + familyID;
			foreach (GenericSQLiteRow row in HelperSQLite.getSelection(connection, sql).rows)
			{				
				FamilyInformation info = new FamilyInformation();
				info.ID = row.GetInt("ID");
				info.FamilyID = row.GetInt("familyID");
				info.LanguageID = row.GetInt("languageID");
				info.Approval = row.GetString("Approval", true);
				info.Type = row.GetString("Type", true);
				// The Anchorname column is stored in the Anchor property, which
				// Family.GetAnchorName reads.
				info.Anchor = row.GetString("Anchorname", true);
				info.Text = row.GetString("Text", true);
				info.PdfID = row.GetInt("PdfID", true);
				info.PdfApprovalID = row.GetInt("PdfApprovalID", true);
				all.Add(info);
			}
			return all;
		}		
	}
}
