/*
 * Loads the assortments of one anchor and resolves their article number and name by language.
 * GetAll queries the assortment table by AnchorID and, for each row, loads its
 * AssortmentInformation entries. GetArtnr and GetRealname then pick the entry for the selected
 * language, else for language 1, and fall back to the first entry when the chosen text is empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Helper;

namespace PELRETIX.Data
{
    public class Assortment
    {
        public int ID { get; set; }
        public int AnchorID { get; set; }
        public string Letter { get; set; }
        public decimal Tfixmin { get; set; }
        public decimal Tfixmax { get; set; }
        public decimal Tfix { get; set; }
        /// <summary>
        /// Language variants filled by GetAll; both lookups search this list and use index 0 as
        /// fallback.
        /// </summary>
        public List<AssortmentInformation> assortment_infos;
        /// <summary>
        /// Recomputed on each read from the globally selected language in
        /// Helper.getSelectedLanguage, not from a calling module as in Anchor's texts.
        /// </summary>
        public string Artnr
        {
            get
            {
                return this.GetArtnr();
            }
        }

        public string Realname
        {
            get
            {
                return this.GetRealname();
            }
        }

        internal static List<Assortment> GetAll(int connection, int anchorID)
        {
            List<Assortment> toReturn = new List<Assortment>();

            GenericSQLiteSelectionForCdt selection = HelperSQLite.getSelection(connection, "select * from assortment WHERE AnchorID = " + anchorID);

            foreach (GenericSQLiteRow genericRow in selection.rows)
            {
                Assortment Assort = new Assortment();

                Assort.ID = genericRow.GetInt("ID", false);
                Assort.AnchorID = genericRow.GetInt("AnchorID", false);
                Assort.Letter = genericRow.GetString("Letter", true);
                Assort.Tfixmax = genericRow.GetDecimal("tfixMax", false);
                Assort.Tfixmin = genericRow.GetDecimal("tfixMin", false);
                Assort.Tfix = genericRow.GetDecimal("tfix", false);

                // One extra query per assortment row.
                Assort.assortment_infos = AssortmentInformation.GetAll(connection, Assort.ID);


                toReturn.Add(Assort);
            }

            return toReturn;
        }

        /// <summary>
        /// Example: selected language 4 with entries for languages 1 and 4 returns the language 4
        /// ArtNr; with only 1 and 2 it returns language 1's. If the chosen ArtNr is empty, the
        /// first loaded entry is used, and with no match the result is an empty string.
        /// </summary>
        public string GetArtnr()
        {
            string txt = "";
            int langID = Helper.Helper.getSelectedLanguage();
            if (this.assortment_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1) != null)
            {
                if (this.assortment_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).ArtNr.Length > 0)
                {
                    txt = this.assortment_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).ArtNr;
                }
                else
                {
                    txt = this.assortment_infos[0].ArtNr;

                }
            }
            return txt;
        }

        /// <summary>
        /// Same selection and fallback as GetArtnr, applied to RealName.
        /// </summary>
        public string GetRealname()
        {
            string txt = "";
            int langID = Helper.Helper.getSelectedLanguage();
            if (this.assortment_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1) != null)
            {
                if (this.assortment_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).RealName.Length > 0)
                {
                    txt = this.assortment_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).RealName;
                }
                else
                {
                    txt = this.assortment_infos[0].RealName;

                }
            }
            return txt;
        }
    }
}
