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
		
		internal static List<FamilyInformation> GetAll(int connection, int familyID)
		{
			var all = new List<FamilyInformation>();
			string sql = @"select * from family_information WHERE familyID = " + familyID;
			foreach (GenericSQLiteRow row in HelperSQLite.getSelection(connection, sql).rows)
			{				
				FamilyInformation z = new FamilyInformation();
				z.ID = row.GetInt("ID");
				z.FamilyID = row.GetInt("familyID");
				z.LanguageID = row.GetInt("languageID");
				z.Approval = row.GetString("Approval", true);
				z.Type = row.GetString("Type", true);
				z.Anchor = row.GetString("Anchorname", true);
				z.Text = row.GetString("Text", true);
				z.PdfID = row.GetInt("PdfID", true);
				z.PdfApprovalID = row.GetInt("PdfApprovalID", true);
				all.Add(z);
			}
			return all;
		}		
	}
}
