/*
 * Reads the assortment_information rows that belong to one assortment into AssortmentInformation
 * objects, running the query through HelperSQLite on the given connection handle.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Helper;

namespace PELRETIX.Data
{
    public class AssortmentInformation
    {
        public int ID { get; set; }
        public int AssortmentID { get; set; }
        public int LanguageID { get; set; }
        public string ArtNr { get; set; }
        public string RealName { get; set; }

        /// <summary>
        /// Returns an empty list when no row matches. The int ID is appended to the SQL text as its
        /// decimal string, and each row's columns are copied into a new item.
        /// </summary>
        internal static List<AssortmentInformation> GetAll(int connection, int assortmentID)
        {
            var result = new List<AssortmentInformation>();
            var sql = "select * from assortment_information WHERE AssortmentID = " + assortmentID.ToString();
            var selection = HelperSQLite.getSelection(connection, sql);
            foreach (var row in selection.rows)
            {
                var item = new AssortmentInformation();
                item.ID = row.GetInt("ID", false);
                item.AssortmentID = row.GetInt("AssortmentID", false);
                item.LanguageID = row.GetInt("languageID", false);
                item.ArtNr = row.GetString("ArtNr", true);
                item.RealName = row.GetString("RealName", true);

                result.Add(item);
            }
            return result;
        }
    }
}
