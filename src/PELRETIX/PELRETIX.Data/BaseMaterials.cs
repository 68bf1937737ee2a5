/*
 * Loads material data from SQLite tables into plain objects; each class has a static GetAll that
 * runs one SELECT through HelperSQLite and copies each returned row into a new instance.
 * BaseMaterial.GetAll reads every BaseMaterial row and, for each one, runs a second query through
 * Bulk_Strenght.GetAll to fill its bulkstrenghts list, so loading N materials issues N + 1
 * queries. The other classes read rows filtered by a base-material, anchor or family ID. That ID
 * is taken as an int and appended to the SQL text, and an empty list comes back when nothing
 * matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Helper;

namespace PELRETIX.Data
{
    public class BaseMaterial
    {
        /// <summary>
        /// GetAll fills this with the Bulk_Strength rows whose BaseMaterialID equals this item's
        /// ID; on a BaseMaterial built any other way it stays null until set.
        /// </summary>
        public List<Bulk_Strenght> bulkstrenghts;
        public int ID { get; set; }
        public int DatafileID { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public int ImageID { get; set; }
        /// <summary>
        /// Selects the whole BaseMaterial table. ID has to be read before the Bulk_Strenght call,
        /// because that nested query is keyed by it.
        /// </summary>
        internal static List<BaseMaterial> GetAll(int connection, int id)
        {
            var result = new List<BaseMaterial>();
            var sql = "select * from BaseMaterial";
            var selection = HelperSQLite.getSelection(connection, sql);
            foreach (var row in selection.rows)
            {
                var item = new BaseMaterial();
                item.ID = row.GetInt("ID", false);
                item.DatafileID = row.GetInt("DatafileID", false);
                item.Name = row.GetString("Name", true);
                item.Category = row.GetString("Category", true);
                item.ImageID = row.GetInt("ImageID", true);
                // One extra query per material row, using the ID read a few lines above.
                item.bulkstrenghts = Bulk_Strenght.GetAll(connection,item.ID);
                result.Add(item);
            }
            return result;
        }

    }
    /// <summary>
    /// One row of the Bulk_Strength table: a strength class with its CompStrFb and BulkDensity
    /// values, linked to a BaseMaterial through BaseMaterialID.
    /// </summary>
    public class Bulk_Strenght
    {
        public int ID { get; set; }
        public int BaseMaterialID { get; set; }
        public string StrenghtClass { get; set; }
        public decimal CompStrFb { get; set; }
        public decimal BulkDensity { get; set; }

        /// <summary>
        /// The int is appended to the SQL text as the filter value; a base material with no
        /// matching rows gets an empty list, not null.
        /// </summary>
        internal static List<Bulk_Strenght> GetAll(int connection,int basematerialID)
        {
            var result = new List<Bulk_Strenght>();
            var sql = "SELECT * FROM Bulk_Strength WHERE BaseMaterialID = " + basematerialID.ToString();
            var selection = HelperSQLite.getSelection(connection, sql);
            foreach (var row in selection.rows)
            {
                var item = new Bulk_Strenght();
                item.ID = row.GetInt("ID", false);
                item.BaseMaterialID = row.GetInt("BaseMaterialID", false);
                // Reads the column spelled StrenghtClass, whereas AnchorBulk_Strenght.GetAll reads
                // a column spelled StrengthClass.
                item.StrenghtClass = row.GetString("StrenghtClass", true);
                item.CompStrFb = row.GetDecimal("CompStrFb", true);
                item.BulkDensity = row.GetDecimal("BulkDensity", false);
                result.Add(item);
            }
            return result;

        }


    }
    /// <summary>
    /// Per-anchor values for one base material, linked by AnchorID and MaterialID; the Fire_
    /// properties are doubles, while the other numeric values are decimals.
    /// </summary>
    public class AnchorBaseMaterial
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Enable { get; set; }
        public string Category { get; set; }
        public int ImageID { get; set; }
        public int AnchorID { get; set; }
        public int MaterialID { get; set; }
        public decimal Hmin { get; set; }
        public decimal Cmin { get; set; }
        public decimal Smin1ag { get; set; }
        public decimal Smin2ag { get; set; }
        public decimal Smin1fe { get; set; }
        public decimal Smin2fe { get; set; }
        public decimal Mrks { get; set; }
        public decimal GammaMs { get; set; }
        public decimal Smin { get; set; }
        public decimal SminAg { get; set; }
        public decimal PssScr { get; set; }
        public decimal PssCcr { get; set; }
        public bool FireApproved { get; set; }
        public double Fire_Scrfi { get; set; }
        public double Fire_Ccrfi { get; set; }
        public double Fire_Smin { get; set; }
        public double Fire_Cmin { get; set; }
        public double Fire_GammaMfi { get; set; }
        public double Fire_Gammainst { get; set; }

        /// <summary>
        /// Returns every anchor_basematerial row for one anchor. The second argument is true for
        /// Name, Category, ImageID and the fire columns, and false for all the others.
        /// </summary>
        internal static List<AnchorBaseMaterial> GetAll(int connection, int anchorID)
        {
            var result = new List<AnchorBaseMaterial>();
            var sql = "SELECT * FROM anchor_basematerial WHERE AnchorID = " + anchorID.ToString();
            var selection = HelperSQLite.getSelection(connection, sql);
            foreach (var row in selection.rows)
            {
                var item = new AnchorBaseMaterial();
                item.ID = row.GetInt("ID", false);
                item.Name = row.GetString("Name", true);
                item.Enable = row.GetBool("Enable", false);
                item.Category = row.GetString("Category", true);
                item.ImageID = row.GetInt("ImageID", true);
                item.AnchorID = row.GetInt("AnchorID", false);
                item.MaterialID = row.GetInt("MaterialID", false);
                item.Hmin = row.GetDecimal("Hmin", false);
                item.Cmin = row.GetDecimal("Cmin", false);
                item.Smin1ag  = row.GetDecimal("Smin1ag", false);
                item.Smin2ag  = row.GetDecimal("Smin2ag", false);
                item.Smin1fe  = row.GetDecimal("Smin1fe", false);
                item.Smin2fe  = row.GetDecimal("Smin2fe", false);
                item.Smin = row.GetDecimal("Smin", false);
                item.SminAg = row.GetDecimal("SminAg", false);
                item.PssScr = row.GetDecimal("PssScr", false);
                item.PssCcr = row.GetDecimal("PssCcr", false);
                item.FireApproved = row.GetBool("FireApproved",true);
                item.Fire_Scrfi = row.GetDouble("Fire_Scrfi", true);
                item.Fire_Ccrfi = row.GetDouble("Fire_Ccrfi", true);
                item.Fire_Smin = row.GetDouble("Fire_Smin", true);
                item.Fire_Cmin = row.GetDouble("Fire_Cmin", true);
                item.Fire_GammaMfi = row.GetDouble("Fire_GammaMfi", true);
                item.Fire_Gammainst = row.GetDouble("Fire_Gammainst", true);

                result.Add(item);
            }
            return result;
        }

    }
    /// <summary>
    /// Per-anchor strength values for one bulk-strength class, tied to an anchor, an anchor
    /// base-material row, a bulk density and a base material by the four ID properties.
    /// </summary>
    public class AnchorBulk_Strenght
    {
        public int ID { get; set; }
        public string StrenghtClass { get; set; }
        public decimal CompStrFb { get; set; }
        public decimal BulkDensity { get; set; }
        public int AnchorID { get; set; }
        public int AnchorBaseMatID { get; set; }
        public int BulkDensityID { get; set; }
        public int BaseMaterialID { get; set; }
        public bool Enable { get; set; }
        public decimal FrkT1 { get; set; }
        public decimal FrkT2 { get; set; }
        public decimal FrkT3 { get; set; }
        public decimal FrkT4 { get; set; }
        public decimal FrkT5 { get; set; }
        public decimal GammaMc { get; set; }
        public decimal F0Rk { get; set; }
        public bool FireApproved { get; set; }
        public double Fire_FRkfiR30 { get; set; }
        public double Fire_FRkfiR60 { get; set; }
        public double Fire_FRkfiR90 { get; set; }
        public double Fire_FRkfiR120 { get; set; }

        /// <summary>
        /// Filters on AnchorID only, so the list holds rows for every base material of that anchor;
        /// they can be told apart by AnchorBaseMatID or BaseMaterialID.
        /// </summary>
        internal static List<AnchorBulk_Strenght> GetAll(int connection, int anchorID)
        {
            var result = new List<AnchorBulk_Strenght>();
            var sql = "SELECT * FROM anchor_bulkstrength WHERE AnchorID = " + anchorID.ToString();
            var selection = HelperSQLite.getSelection(connection, sql);
            foreach (var row in selection.rows)
            {
                var item = new AnchorBulk_Strenght();
                item.ID = row.GetInt("ID", false);
                // The StrenghtClass property is filled from the column named StrengthClass.
                item.StrenghtClass = row.GetString("StrengthClass", true);
                item.CompStrFb = row.GetDecimal("CompStrFb", false);
                item.BulkDensity = row.GetDecimal("BulkDensity", false);
                item.AnchorID = row.GetInt("AnchorID", false);
                item.AnchorBaseMatID = row.GetInt("AnchorBaseMatID", false);
                item.BulkDensityID = row.GetInt("BulkDensityID", false);
                item.BaseMaterialID = row.GetInt("BaseMaterialID", false);
                item.Enable = row.GetBool("Enable", false);
                item.FrkT1 = row.GetDecimal("FrkT1", false);
                item.FrkT2 = row.GetDecimal("FrkT2", false);
                item.FrkT3 = row.GetDecimal("FrkT3", false);
                item.FrkT4 = row.GetDecimal("FrkT4", false);
                item.FrkT5 = row.GetDecimal("FrkT5", false);
                item.GammaMc = row.GetDecimal("GammaMc", false);
                item.F0Rk = row.GetDecimal("F0Rk", false);
                item.FireApproved = row.GetBool("FireApproved",true);
                item.Fire_FRkfiR30 = row.GetDouble("Fire_FRkfiR30", true);
                item.Fire_FRkfiR60 = row.GetDouble("Fire_FRkfiR60", true);
                item.Fire_FRkfiR90 = row.GetDouble("Fire_FRkfiR90", true);
                item.Fire_FRkfiR120 = row.GetDouble("Fire_FRkfiR120", true);

                result.Add(item);
            }
            return result;
        }

    }
    /// <summary>
    /// Links a family to a base material through FamilyID and MaterialID, and carries Name,
    /// Category and ImageID alongside them.
    /// </summary>
    public class FamilyBaseMaterial
    {
        public int ID { get; set; }
        public int FamilyID { get; set; }
        public int MaterialID { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public int ImageID { get; set; }

        /// <summary>
        /// Returns the family_basematerial rows for one family. Each item's FamilyID is read back
        /// from its row, so it matches the argument.
        /// </summary>
        internal static List<FamilyBaseMaterial> GetAll(int connection, int familyID)
        {
            var result = new List<FamilyBaseMaterial>();
            var sql = "SELECT * FROM family_basematerial WHERE FamilyID = " + familyID.ToString();
            var selection = HelperSQLite.getSelection(connection, sql);
            foreach (var row in selection.rows)
            {
                var item = new FamilyBaseMaterial();
                item.ID = row.GetInt("ID", false);
                item.Name = row.GetString("Name", true);
                item.Category = row.GetString("Category", true);
                item.ImageID = row.GetInt("ImageID", true);
                item.MaterialID = row.GetInt("MaterialID", false);
                item.FamilyID = row.GetInt("FamilyID", false);
                result.Add(item);
            }
            return result;
        }

    }
}
