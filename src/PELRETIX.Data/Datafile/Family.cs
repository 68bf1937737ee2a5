/*
 * Builds Family objects from the family table of a datafile. GetAll loads, for each family, its
 * anchors, base materials, temperatures and per-language info rows on the caller's connection, and
 * it records the calling module. The text properties resolve a language on every access from that
 * module's context language, with language 1 as a fallback. Each access needs family_infos and
 * CallingModule to be filled, which GetAll does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Helper;
using CommonData;

namespace PELRETIX.Data
{
	public class Family
	{
		public List<Anchor> anchors;
		public List<FamilyBaseMaterial> basematerials;
		public List<Temperature> temperatures;
		public List<FamilyInformation> family_infos;

		/// <summary>
		/// This value is passed to Helper.GetContextLanguageID in every lookup method to pick the
		/// language.
		/// </summary>
		public ProgramType CallingModule { get; set; }

		public Anchor Anchor = new Anchor();
		public BaseMaterial baseMaterial = new BaseMaterial();
		public CalcData calcOutputData;
		public bool YesNo { get; set; }
		public int ID { get; set; }
		public int OldID { get; set; }
		public int OldParentID { get; set; }

		public string Steel { get; set; }
		public int ImgID { get; set; }
		public int DatafileID { get; set; }
		public string Assessment { get; set; }
		public int InstallationID { get; set; }
		public string AnchorType { get; set; }
		public string DesignMethods { get; set; }
		public int Sort { get; set; }
		public bool C1215 { get; set; }
		public bool C1620 { get; set; }
		public bool C2025 { get; set; }
		public bool PrestressedSlabs { get; set; }
		public bool UseCategoryA { get; set; }
		public bool UseCategoryB { get; set; }
		public bool UseCategoryC { get; set; }
		public bool UseCategoryD { get; set; }
		public int ParentID { get; set; }
		public string SaveText1 { get; set; }
		public string SaveText2 { get; set; }
		public string SaveSecText { get; set; }
		public bool CE_Approved { get; set; }
		public bool Fire_Approval { get; set; }


		/// <summary>
		/// None of these properties cache their result. Each read runs the matching lookup over
		/// family_infos again.
		/// </summary>
		public string Anchorname { get { return GetAnchorName(); } }
		public string Approval { get { return GetApproval(); } }
		public string Text { get { return GetText(); } }
		public string Type { get { return GetFamilyType(); } }
		public int PdfID { get { return GetPdfID(); } }
		public int PdfApprovalID { get { return GetPdfApprovalID(); } }

		/// <summary>
		/// The query runs one family at a time, with four child queries per family. For example, a
		/// datafile with 10 families issues 1 + 10 × 4 = 41 selects.
		/// </summary>
		internal static List<Family> GetAll(int connection, int datafileID, ProgramType module)
		{
			var all = new List<Family>();
			string sql = "SELECT * FROM family WHERE DatafileID = " + datafileID;
			foreach (GenericSQLiteRow row in HelperSQLite.getSelection(connection, sql).rows)
			{
				var fam = new Family();				
				fam.ID = row.GetInt("ID");
				fam.ParentID = row.GetInt("ParentID", true);
				fam.OldID = row.GetInt("OldID", true);
				fam.OldParentID = row.GetInt("OldParentID", true);
				fam.DatafileID = row.GetInt("DatafileID", true);
				fam.Assessment = row.GetString("Assessment", true);
				fam.InstallationID = row.GetInt("InstallationID", true);
				fam.AnchorType = row.GetString("AnchorType", true);
				fam.DesignMethods = row.GetString("DesignMethods", true);
				fam.Steel = row.GetString("Steel", true);
				fam.ImgID = row.GetInt("ImgID", true);
				fam.Sort = row.GetInt("Sort");
				fam.C1215 = row.GetBool("C1215");
				fam.C1620 = row.GetBool("C1620");
				fam.C2025 = row.GetBool("C2025");
				fam.PrestressedSlabs = row.GetBool("PrestressedSlabs");
				fam.UseCategoryA = row.GetBool("UseCategoryA");
				fam.UseCategoryB = row.GetBool("UseCategoryB");
				fam.UseCategoryC = row.GetBool("UseCategoryC");
				fam.UseCategoryD = row.GetBool("UseCategoryD");
				fam.SaveText1 = row.GetString("SaveText1", true);
				fam.SaveText2 = row.GetString("SaveText2", true);
				fam.SaveSecText = row.GetString("SaveSecText", true);
				// YesNo is not read from the row and is always true after loading.
				fam.YesNo = true;
				fam.CE_Approved = row.GetBool("CE_Approved");
				fam.Fire_Approval = row.GetBool("Fire_Approval");				
				
				fam.anchors = PELRETIX.Data.Anchor.GetAll(connection, fam.ID, module);
				fam.basematerials = FamilyBaseMaterial.GetAll(connection, fam.ID);
				fam.temperatures = Temperature.GetAll(connection, fam.ID);

				fam.family_infos = FamilyInformation.GetAll(connection, fam.ID);
				fam.CallingModule = module;

				all.Add(fam);

			}
			return all;
		}

		/// <summary>
		/// Sorts the rows by LanguageID, keeps those for the context language or language 1, and
		/// takes the last one. With rows for languages 1, 3 and 5 and a context language of 3, it
		/// picks 3. With a context language of 7, it picks 1. With a context language of 0, it also
		/// picks 1, because 1 sorts after 0. If no row matches, the result is "".
		/// </summary>
		public string GetAnchorName()
		{
			string foundName = "";
			int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
			var found = family_infos.OrderBy(x => x.LanguageID).Where(x => x.LanguageID == langID ||
						  x.LanguageID == 1).LastOrDefault();
			if (found != null)
			{
				if (found.Anchor.Length != 0)
				{
					foundName = found.Anchor;
				}
				else
				{
					// An empty field on the chosen row falls back to the first row as loaded, not
					// as sorted, and that field may be empty too.
					foundName = family_infos[0].Anchor;
				}
			}
			return foundName;
		}

		/// <summary>
		/// Uses the same selection and fallback as GetAnchorName, applied to Approval.
		/// </summary>
		public string GetApproval()
		{
			string foundApp = "";
			int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
			var found = family_infos.OrderBy(x => x.LanguageID).Where(x => x.LanguageID == langID ||
						  x.LanguageID == 1).LastOrDefault();
			if (found != null)
			{
				if (found.Approval.Length != 0)
				{
					foundApp = found.Approval;
				}
				else
				{
					foundApp = family_infos[0].Approval;
				}
			}
			return foundApp;
		}

		/// <summary>
		/// Uses the same selection and fallback as GetAnchorName, applied to Type.
		/// </summary>
		public string GetFamilyType()
		{
			string foundN = "";
			int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
			var found = family_infos.OrderBy(x => x.LanguageID).Where(x => x.LanguageID == langID ||
						  x.LanguageID == 1).LastOrDefault();
			if (found != null)
			{
				if (found.Type.Length != 0)
				{
					foundN = found.Type;
				}
				else
				{
					foundN = family_infos[0].Type;
				}
			}
			return foundN;
		}

		/// <summary>
		/// Uses the same selection and fallback as GetAnchorName, applied to Text.
		/// </summary>
		public string GetText()
		{
			string foundN = "";
			int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
			var found = family_infos.OrderBy(x => x.LanguageID).Where(x => x.LanguageID == langID ||
						  x.LanguageID == 1).LastOrDefault();
			if (found != null)
			{
				if (found.Text.Length != 0)
				{
					foundN = found.Text;
				}
				else
				{
					foundN = family_infos[0].Text;
				}
			}
			return foundN;
		}
		/// <summary>
		/// Starts from the PdfID of the first row with language 1, so a row with language 1 is
		/// expected. It then takes the first row for the context language and replaces the value
		/// only when that row's Text is non-empty. For example, suppose language 1 has PdfID 10 and
		/// the context-language row has PdfID 12 but empty Text. The result is then 10.
		/// </summary>
		public int GetPdfID()
		{
			int foundN = family_infos.FirstOrDefault(x => x.LanguageID == 1).PdfID;
			int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());			
			var found = family_infos.FirstOrDefault(x => x.LanguageID == langID);
			if (found != null)
			{
				if (found.Text.Length != 0)
				{
					foundN = found.PdfID;
				}							
			}
			return foundN;
		}
		/// <summary>
		/// Uses the same rule as GetPdfID for PdfApprovalID, and it also tests the context row's
		/// Text rather than the ID itself.
		/// </summary>
		public int GetPdfApprovalID()
		{
			int foundN = family_infos.FirstOrDefault(x => x.LanguageID == 1).PdfApprovalID;
			int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
			var found = family_infos.FirstOrDefault(x => x.LanguageID == langID);
			if (found != null)
			{
				if (found.Text.Length != 0)
				{
					foundN = found.PdfApprovalID;
				}
			}
			
			
			return foundN;
		}
	}
}
