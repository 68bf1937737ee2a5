/*
 * Loads the language-specific texts of one anchor with one query on anchor_information filtered by
 * anchorID, creating one object per row in the order returned. Anchor.GetAll calls it for each
 * anchor, and Anchor's text lookups choose among these rows by LanguageID, falling back to the
 * first row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Helper;

namespace PELRETIX.Data
{
    public class AnchorInformation
    {
        public int ID { get; set; }
        public int AnchorID { get; set; }
        /// <summary>
        /// Compared against the context language and against 1 by Anchor's text lookups.
        /// </summary>
        public int LanguageID { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Secondary { get; set; }

        internal static List<AnchorInformation> GetAll(int connection, int anchorID)
        {
            List<AnchorInformation> toReturn = new List<AnchorInformation>();

            GenericSQLiteSelectionForCdt selection = HelperSQLite.getSelection(connection, "select * from anchor_information WHERE anchorID = " + anchorID);

            foreach (GenericSQLiteRow genericRow in selection.rows)
            {
                AnchorInformation Information = new AnchorInformation();

                Information.ID = genericRow.GetInt("ID", false);
                Information.AnchorID = genericRow.GetInt("anchorID", false);
                Information.LanguageID = genericRow.GetInt("languageID", false);
                Information.Text1 = genericRow.GetString("Text1", true);
                Information.Text2 = genericRow.GetString("Text2", true);
                Information.Secondary = genericRow.GetString("Secondary", true);

                toReturn.Add(Information);
            }

            return toReturn;
        }
    }
}
