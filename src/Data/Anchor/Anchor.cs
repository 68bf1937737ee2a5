/*
 * Loads the anchors of one family from a SQLite connection and resolves their language-dependent
 * texts. GetAll runs one query that joins the anchor table with anchor_fire and copies each row
 * into a new Anchor. It then fills four child lists through the GetAll methods of
 * AnchorBaseMaterial, AnchorBulk_Strenght, Assortment and AnchorInformation, and stores the
 * caller's ProgramType on each anchor. Text1, Text2 and Secondary are recomputed on every read
 * from anchor_infos, in the language that Helper reports for CallingModule, so both must be set
 * before these properties are read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Helper;
using CommonData;


namespace PELRETIX.Data
{
    /// <summary>
    /// One anchor as GetAll builds it: settable properties copied from table columns, four child
    /// lists, and computed text properties that depend on anchor_infos and CallingModule.
    /// </summary>
    public class Anchor
    {
        /// <summary>
        /// Primary key of the anchor row; GetAll also uses it as the key for each of the four
        /// child-list queries.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Family the anchor belongs to; GetAll returns only anchors whose FamilyID equals its
        /// familyID argument.
        /// </summary>
        public int FamilyID { get; set; }
        public string Dim { get; set; }

        /// <summary>
        /// Decimal values of the anchor table, each filled by GetAll from the column of the same
        /// name.
        /// </summary>
        public decimal CminC1620 { get; set; }
        public decimal D0 { get; set; }
        public decimal Dv { get; set; }
        public decimal GammaMc { get; set; }
        public decimal H0 { get; set; }
        public decimal Hef { get; set; }
        public decimal Hmin { get; set; }
        public decimal HminC1215 { get; set; }
        public decimal HminC1620 { get; set; }
        public decimal ShearGammaMs { get; set; }
        public decimal SminC1215 { get; set; }
        public decimal SminC1620 { get; set; }
        public decimal Sort { get; set; }
        public decimal TensGammaMs { get; set; }
        public decimal TensNrks { get; set; }
        public decimal C1620GammaMc { get; set; }
        public decimal C1620T1 { get; set; }
        public decimal C1620T2 { get; set; }
        public decimal C1620T3 { get; set; }
        public decimal C1620T4 { get; set; }
        public decimal C1620T5 { get; set; }
        public decimal C1215GammaMc { get; set; }
        public decimal C1215T1 { get; set; }
        public decimal C1215T2 { get; set; }
        public decimal C1215T3 { get; set; }
        public decimal C1215T4 { get; set; }
        public decimal C1215T5 { get; set; }
        public decimal BendMrks { get; set; }
        public decimal BendGammaMs { get; set; }
        public decimal BCHmin { get; set; }
        public decimal AVrks { get; set; }
        public decimal ASmin { get; set; }
        public decimal ASmag { get; set; }
        public decimal AScrsp { get; set; }
        public decimal AScrn { get; set; }
        public decimal ANrks { get; set; }
        public decimal ANrkpT5 { get; set; }
        public decimal ANrkpT4 { get; set; }
        public decimal ANrkpT3 { get; set; }
        public decimal ANrkpT2 { get; set; }
        public decimal ANrkpT1 { get; set; }
        public decimal ANrkp { get; set; }
        public decimal Alf { get; set; }
        public decimal AK { get; set; }
        public decimal AGammavrks { get; set; }
        public decimal AGammavrkcp { get; set; }
        public decimal AGammavrkc { get; set; }
        public decimal AGammanrkp { get; set; }
        public decimal AGammanrkc { get; set; }
        public decimal AGammanrks { get; set; }
        public decimal AGammacrsp { get; set; }
        /// <summary>
        /// Text columns of the anchor row itself; unrelated to the language-resolved Secondary
        /// property below, which comes from anchor_infos.
        /// </summary>
        public string PictureText { get; set; }
        public string Secondary2 { get; set; }
        public string Secondary3 { get; set; }
        public string Secondary4 { get; set; }
        public decimal N0rksp { get; set; }
        /// <summary>
        /// Integer bookkeeping columns, read in GetAll with the second getter argument true, unlike
        /// ID and FamilyID.
        /// </summary>
        public int LanguageID { get; set; }
        public int ParentID { get; set; }
        public int UserID { get; set; }
        public int OldID { get; set; }
        public int OldParentID { get; set; }
        public int DatafileID { get; set; }
        /// <summary>
        /// Declared decimal, but GetAll fills it through GetInt rather than GetDecimal, unlike the
        /// decimal columns around it.
        /// </summary>
        public decimal SortDim { get; set; }
        public decimal ACmin { get; set; }
        public decimal ACmag { get; set; }
        public decimal ACcrsp { get; set; }
        public decimal ACcrn { get; set; }
        public decimal AC5060 { get; set; }
        public decimal AC4050 { get; set; }
        public decimal AC3037 { get; set; }
        public decimal CB_Smag { get; set; }
        public decimal CB_Scr { get; set; }
        public decimal CB_Cmag { get; set; }
        public decimal CB_Ccr { get; set; }
        public decimal BC_GammaMc { get; set; }
        public decimal BC_C1620_Hmin { get; set; }
        public decimal BC_C1620_GammaMc { get; set; }
        public decimal BC_C1620_Cmin { get; set; }
        public decimal BC_C1620_Smin { get; set; }
        public decimal BCSmin { get; set; }
        public decimal BC_C1620_F0RkT5 { get; set; }
        public decimal BC_C1620_F0RkT4 { get; set; }
        public decimal BC_C1620_F0RkT3 { get; set; }
        public decimal BC_C1620_F0RkT2 { get; set; }
        public decimal BC_C1620_F0RkT1 { get; set; }
        public decimal BC_C1215_F0RkT5 { get; set; }
        public decimal BC_C1215_F0RkT4 { get; set; }
        public decimal BC_C1215_F0RkT3 { get; set; }
        public decimal BC_C1215_F0RkT2 { get; set; }
        public decimal BC_C1215_F0RkT1 { get; set; }
        public decimal A_s { get; set; }
        public decimal BCCmin { get; set; }
        public decimal Cmin { get; set; }
        public decimal D { get; set; }
        public decimal Df { get; set; }
        public decimal Dnom { get; set; }
        public decimal Hnom { get; set; }
        public decimal N0rkc1 { get; set; }
        public decimal NutHeight { get; set; }
        public decimal ShearVrks { get; set; }
        public decimal txtSort { get; set; }
        public decimal MRks { get; set; }
        public decimal GammaMs { get; set; }
        public decimal CcrN_C1215 { get; set; }
        public decimal CcrN_C1620 { get; set; }
        public decimal BC_F0Rk_C1215 { get; set; }
        public decimal BC_F0Rk_C1620 { get; set; }
        /// <summary>
        /// Both flags come from the joined anchor_fire table; FireApproved is read from the column
        /// named approved, not from one named FireApproved.
        /// </summary>
        public bool FireApproved { get; set; }
        public bool C2025FireApproved { get; set; }
        /// <summary>
        /// Fire values are held as double, unlike the decimal anchor values, and are read from
        /// anchor_fire columns of the same names.
        /// </summary>
        public double M0rksfiR30 { get; set; }
        public double M0rksfiR60 { get; set; }
        public double M0rksfiR90 { get; set; }
        public double M0rksfiR120 { get; set; }
        public double methodA_Smin { get; set; }
        public double methodA_Cmin { get; set; }
        public double methodA_NrksfiR30 { get; set; }
        public double methodA_NrksfiR60 { get; set; }
        public double methodA_NrksfiR90 { get; set; }
        public double methodA_NrksfiR120 { get; set; }
        public double methodA_NrkpfiR30 { get; set; }
        public double methodA_NrkpfiR60 { get; set; }
        public double methodA_NrkpfiR90 { get; set; }
        public double methodA_NrkpfiR120 { get; set; }
        public double methodA_VrksfiR30 { get; set; }
        public double methodA_VrksfiR60 { get; set; }
        public double methodA_VrksfiR90 { get; set; }
        public double methodA_VrksfiR120 { get; set; }
        public double methodA_GammaMfi { get; set; }
        public double methodA_Gammainst { get; set; }
        /// <summary>
        /// The methodBC_ properties are filled from anchor_fire columns prefixed methodB_, so
        /// methodBC_Scrfi comes from methodB_Scrfi; renaming either side means changing this
        /// mapping in GetAll.
        /// </summary>
        public double methodBC_Scrfi { get; set; }
        public double methodBC_Ccrfi { get; set; }
        public double methodBC_Smin { get; set; }
        public double methodBC_Cmin { get; set; }
        public double methodBC_GammaMfi { get; set; }
        public double methodBC_Gammainst { get; set; }
        public double methodBC_FRkfiR30 { get; set; }
        public double methodBC_FRkfiR60 { get; set; }
        public double methodBC_FRkfiR90 { get; set; }
        public double methodBC_FRkfiR120 { get; set; }
        /// <summary>
        /// Child lists filled by GetAll with one query per list per anchor, keyed by this anchor's
        /// ID.
        /// </summary>
        public List<Assortment> assortments;

        public List<AnchorBaseMaterial> basematerials;
        public List<AnchorBulk_Strenght> bulkstrengths;
       
        /// <summary>
        /// Language variants of the display texts; Text1, Text2 and Secondary search this list and
        /// use its first entry as fallback.
        /// </summary>
        public List<AnchorInformation> anchor_infos;
        /// <summary>
        /// A separate Assortment created with each anchor; GetAll fills the assortments list but
        /// never assigns this field, so it keeps its default values unless other code sets it.
        /// </summary>
        public Assortment Assortment = new Assortment();

        /// <summary>
        /// Computed by GetText1 on every read; nothing is cached, so each access repeats the
        /// language lookup.
        /// </summary>
        public string Text1
        {
            get
            {
                return this.GetText1();
            }
        }

        /// <summary>
        /// Same as Text1 but for the Text2 field, through GetText2.
        /// </summary>
        public string Text2
        {
            get
            {
                return this.GetText2();
            }
        }

        /// <summary>
        /// Language-resolved Secondary text from anchor_infos through GetSecondary; it does not
        /// read the Secondary2 to Secondary4 columns.
        /// </summary>
        public string Secondary
        {
            get
            {
                return this.GetSecondary();
            }
        }

        /// <summary>
        /// Set by GetAll to its caller argument; the text lookups pass its name to Helper to pick
        /// the language, so anchors built without setting it use the enum's default value.
        /// </summary>
        public ProgramType CallingModule { get; set; }

        /// <summary>
        /// Returns all anchors of one family, each with its child lists and CallingModule set; a
        /// family with no rows gives an empty list. The connection number is passed unchanged to
        /// HelperSQLite and to every child GetAll.
        /// </summary>
        internal static List<Anchor> GetAll(int connection, int familyID, ProgramType caller)
        {
            List<Anchor> toReturn = new List<Anchor>();

            // LEFT JOIN keeps anchors that have no anchor_fire row, so fire values are not
            // required for an anchor to load. anchor.ID is listed again after * so the anchor
            // table's ID is in the row alongside whatever columns anchor_fire adds.
            string sql="select *, anchor.ID from anchor LEFT JOIN anchor_fire ON anchor_fire.anchorID = anchor.ID WHERE FamilyID = "+familyID;

            GenericSQLiteSelectionForCdt selection = HelperSQLite.getSelection(connection, sql);

            // Each row becomes one new Anchor, added in the order the query returns rows; the SQL
            // has no ORDER BY.
            foreach (GenericSQLiteRow genericRow in selection.rows)
            {
                Anchor Anch = new Anchor();

                // Key and anchor value columns are read with the second argument false; text,
                // bookkeeping and fire columns are read with true.
                Anch.ID = genericRow.GetInt("ID", false);
                Anch.FamilyID = genericRow.GetInt("FamilyID", false);
                Anch.Dim = genericRow.GetString("Dim", true);

                Anch.CminC1620 = genericRow.GetDecimal("CminC1620", false);
                Anch.D0 = genericRow.GetDecimal("D0", false);
                Anch.Dv = genericRow.GetDecimal("Dv", false);
                Anch.GammaMc = genericRow.GetDecimal("GammaMc", false);
                Anch.H0 = genericRow.GetDecimal("H0", false);
                Anch.Hef = genericRow.GetDecimal("Hef", false);
                Anch.Hmin = genericRow.GetDecimal("Hmin", false);
                Anch.HminC1215 = genericRow.GetDecimal("HminC1215", false);
                Anch.HminC1620 = genericRow.GetDecimal("HminC1620", false);
                Anch.ShearGammaMs = genericRow.GetDecimal("ShearGammaMs", false);
                Anch.SminC1215 = genericRow.GetDecimal("SminC1215", false);
                Anch.SminC1620 = genericRow.GetDecimal("SminC1620", false);
                Anch.Sort = genericRow.GetDecimal("Sort", false);
                Anch.TensGammaMs = genericRow.GetDecimal("TensGammaMs", false);
                Anch.TensNrks = genericRow.GetDecimal("TensNrks", false);
                Anch.C1620GammaMc = genericRow.GetDecimal("C1620GammaMc", false);
                Anch.C1620T1 = genericRow.GetDecimal("C1620T1", false);
                Anch.C1620T2 = genericRow.GetDecimal("C1620T2", false);
                Anch.C1620T3 = genericRow.GetDecimal("C1620T3", false);
                Anch.C1620T4 = genericRow.GetDecimal("C1620T4", false);
                Anch.C1620T5 = genericRow.GetDecimal("C1620T5", false);
                Anch.C1215GammaMc = genericRow.GetDecimal("C1215GammaMc", false);
                Anch.C1215T1 = genericRow.GetDecimal("C1215T1", false);
                Anch.C1215T2 = genericRow.GetDecimal("C1215T2", false);
                Anch.C1215T3 = genericRow.GetDecimal("C1215T3", false);
                Anch.C1215T4 = genericRow.GetDecimal("C1215T4", false);
                Anch.C1215T5 = genericRow.GetDecimal("C1215T5", false);
                Anch.BendMrks = genericRow.GetDecimal("BendMrks", false);
                Anch.BendGammaMs = genericRow.GetDecimal("BendGammaMs", false);
                Anch.BCHmin = genericRow.GetDecimal("BCHmin", false);
                Anch.AVrks = genericRow.GetDecimal("AVrks", false);
                Anch.ASmin = genericRow.GetDecimal("ASmin", false);
                Anch.ASmag = genericRow.GetDecimal("ASmag", false);
                Anch.AScrsp = genericRow.GetDecimal("AScrsp", false);
                Anch.AScrn = genericRow.GetDecimal("AScrn", false);
                Anch.ANrks = genericRow.GetDecimal("ANrks", false);
                Anch.ANrkp = genericRow.GetDecimal("ANrkp", false);
                Anch.ANrkpT5 = genericRow.GetDecimal("ANrkpT5", false);
                Anch.ANrkpT4 = genericRow.GetDecimal("ANrkpT4", false);
                Anch.ANrkpT3 = genericRow.GetDecimal("ANrkpT3", false);
                Anch.ANrkpT2 = genericRow.GetDecimal("ANrkpT2", false);
                Anch.ANrkpT1 = genericRow.GetDecimal("ANrkpT1", false);
                Anch.Alf = genericRow.GetDecimal("Alf", false);
                Anch.AK = genericRow.GetDecimal("AK", false);
                Anch.AGammavrks = genericRow.GetDecimal("AGammavrks", false);
                Anch.AGammavrkcp = genericRow.GetDecimal("AGammavrkcp", false);
                Anch.AGammavrkc = genericRow.GetDecimal("AGammavrkc", false);
                Anch.AGammanrkp = genericRow.GetDecimal("AGammanrkp", false);
                Anch.AGammanrkc = genericRow.GetDecimal("AGammanrkc", false);
                Anch.AGammanrks = genericRow.GetDecimal("AGammanrks", false);
                Anch.AGammacrsp = genericRow.GetDecimal("AGammacrsp", false);
                Anch.PictureText = genericRow.GetString("PictureText", true);
                Anch.Secondary2 = genericRow.GetString("Secondary2", true);
                Anch.Secondary3 = genericRow.GetString("Secondary3", true);
                Anch.Secondary4 = genericRow.GetString("Secondary4", true);
                Anch.N0rksp = genericRow.GetDecimal("N0rksp", false);
                Anch.LanguageID = genericRow.GetInt("LanguageID", true);
                Anch.ParentID = genericRow.GetInt("ParentID", true);
                Anch.UserID = genericRow.GetInt("UserID", true);
                Anch.OldID = genericRow.GetInt("OldID", true);
                Anch.OldParentID = genericRow.GetInt("OldParentID", true);
                Anch.DatafileID = genericRow.GetInt("DatafileID", true);
                Anch.SortDim = genericRow.GetInt("SortDim", true);
                Anch.ACmin = genericRow.GetDecimal("ACmin", false);
                Anch.ACmag = genericRow.GetDecimal("ACmag", false);
                Anch.ACcrsp = genericRow.GetDecimal("ACcrsp", false);
                Anch.ACcrn = genericRow.GetDecimal("ACcrn", false);
                Anch.AC5060 = genericRow.GetDecimal("AC5060", false);
                Anch.AC4050 = genericRow.GetDecimal("AC4050", false);
                Anch.AC3037 = genericRow.GetDecimal("AC3037", false);
                Anch.CB_Smag = genericRow.GetDecimal("CB_Smag", false);
                Anch.CB_Scr = genericRow.GetDecimal("CB_Scr", false);
                Anch.CB_Cmag = genericRow.GetDecimal("CB_Cmag", false);
                Anch.CB_Ccr = genericRow.GetDecimal("CB_Ccr", false);
                Anch.BC_GammaMc = genericRow.GetDecimal("BC_GammaMc", false);
                Anch.BC_C1620_Hmin = genericRow.GetDecimal("BC_C1620_Hmin", false);
                Anch.BC_C1620_GammaMc = genericRow.GetDecimal("BC_C1620_GammaMc", false);
                Anch.BC_C1620_Cmin = genericRow.GetDecimal("BC_C1620_Cmin", false);
                Anch.BC_C1620_Smin = genericRow.GetDecimal("BC_C1620_Smin", false);
                Anch.BCSmin = genericRow.GetDecimal("BCSmin", false);
                Anch.BC_C1620_F0RkT5 = genericRow.GetDecimal("BC_C1620_F0RkT5", false);
                Anch.BC_C1620_F0RkT4 = genericRow.GetDecimal("BC_C1620_F0RkT4", false);
                Anch.BC_C1620_F0RkT3 = genericRow.GetDecimal("BC_C1620_F0RkT3", false);
                Anch.BC_C1620_F0RkT2 = genericRow.GetDecimal("BC_C1620_F0RkT2", false);
                Anch.BC_C1620_F0RkT1 = genericRow.GetDecimal("BC_C1620_F0RkT1", false);
                Anch.BC_C1215_F0RkT5 = genericRow.GetDecimal("BC_C1215_F0RkT5", false);
                Anch.BC_C1215_F0RkT4 = genericRow.GetDecimal("BC_C1215_F0RkT4", false);
                Anch.BC_C1215_F0RkT3 = genericRow.GetDecimal("BC_C1215_F0RkT3", false);
                Anch.BC_C1215_F0RkT2 = genericRow.GetDecimal("BC_C1215_F0RkT2", false);
                Anch.BC_C1215_F0RkT1 = genericRow.GetDecimal("BC_C1215_F0RkT1", false);
                Anch.A_s = genericRow.GetDecimal("A_s", false);
                Anch.BCCmin = genericRow.GetDecimal("BCCmin", false);
                Anch.Cmin = genericRow.GetDecimal("Cmin", false);
                Anch.D = genericRow.GetDecimal("D", false);
                Anch.Df = genericRow.GetDecimal("Df", false);
                Anch.Dnom = genericRow.GetDecimal("Dnom", false);
                Anch.Hnom = genericRow.GetDecimal("Hnom", false);
                Anch.N0rkc1 = genericRow.GetDecimal("N0rkc1", false);
                Anch.NutHeight = genericRow.GetDecimal("NutHeight", false);
                Anch.ShearVrks = genericRow.GetDecimal("ShearVrks", false);
                Anch.txtSort = genericRow.GetDecimal("txtSort", false);
                Anch.MRks = genericRow.GetDecimal("MRks", false);
                Anch.GammaMs = genericRow.GetDecimal("GammaMs", false);
                Anch.CcrN_C1215 = genericRow.GetDecimal("CcrN_C1215", false);
                Anch.CcrN_C1620 = genericRow.GetDecimal("CcrN_C1620", false);
                Anch.BC_F0Rk_C1215 = genericRow.GetDecimal("BC_F0Rk_C1215", false);
                Anch.BC_F0Rk_C1620 = genericRow.GetDecimal("BC_F0Rk_C1620", false);

                // From here on the values come from anchor_fire through the join.
                Anch.FireApproved = genericRow.GetBool("approved", true);
                Anch.C2025FireApproved = genericRow.GetBool("C2025FireApproved", true);
                Anch.M0rksfiR30 = genericRow.GetDouble("M0rksfiR30", true);
                Anch.M0rksfiR60 = genericRow.GetDouble("M0rksfiR60", true);
                Anch.M0rksfiR90 = genericRow.GetDouble("M0rksfiR90", true);
                Anch.M0rksfiR120 = genericRow.GetDouble("M0rksfiR120", true);
                Anch.methodA_Smin = genericRow.GetDouble("methodA_Smin", true);
                Anch.methodA_Cmin = genericRow.GetDouble("methodA_Cmin", true);
                Anch.methodA_NrksfiR30 = genericRow.GetDouble("methodA_NrksfiR30", true);
                Anch.methodA_NrksfiR60 = genericRow.GetDouble("methodA_NrksfiR60", true);
                Anch.methodA_NrksfiR90 = genericRow.GetDouble("methodA_NrksfiR90", true);
                Anch.methodA_NrksfiR120 = genericRow.GetDouble("methodA_NrksfiR120", true);
                Anch.methodA_NrkpfiR30 = genericRow.GetDouble("methodA_NrkpfiR30", true);
                Anch.methodA_NrkpfiR60 = genericRow.GetDouble("methodA_NrkpfiR60", true);
                Anch.methodA_NrkpfiR90 = genericRow.GetDouble("methodA_NrkpfiR90", true);
                Anch.methodA_NrkpfiR120 = genericRow.GetDouble("methodA_NrkpfiR120", true);
                Anch.methodA_VrksfiR30 = genericRow.GetDouble("methodA_VrksfiR30", true);
                Anch.methodA_VrksfiR60 = genericRow.GetDouble("methodA_VrksfiR60", true);
                Anch.methodA_VrksfiR90 = genericRow.GetDouble("methodA_VrksfiR90", true);
                Anch.methodA_VrksfiR120 = genericRow.GetDouble("methodA_VrksfiR120", true);
                Anch.methodA_GammaMfi = genericRow.GetDouble("methodA_GammaMfi", true);
                Anch.methodA_Gammainst = genericRow.GetDouble("methodA_Gammainst", true);
                Anch.methodBC_Scrfi = genericRow.GetDouble("methodB_Scrfi", true);
                Anch.methodBC_Ccrfi = genericRow.GetDouble("methodB_Ccrfi", true);
                Anch.methodBC_Smin = genericRow.GetDouble("methodB_Smin", true);
                Anch.methodBC_Cmin = genericRow.GetDouble("methodB_Cmin", true);
                Anch.methodBC_GammaMfi = genericRow.GetDouble("methodB_GammaMfi", true);
                Anch.methodBC_Gammainst = genericRow.GetDouble("methodB_Gammainst", true);
                Anch.methodBC_FRkfiR30 = genericRow.GetDouble("methodB_FRkfiR30", true);
                Anch.methodBC_FRkfiR60 = genericRow.GetDouble("methodB_FRkfiR60", true);
                Anch.methodBC_FRkfiR90 = genericRow.GetDouble("methodB_FRkfiR90", true);
                Anch.methodBC_FRkfiR120 = genericRow.GetDouble("methodB_FRkfiR120", true);

                // Four more queries run per anchor, and Assortment.GetAll runs one more per
                // assortment for its infos. Example: 3 anchors with 2 assortments each give 1 +
                // 3×4 + 6 = 19 queries.
                Anch.basematerials = AnchorBaseMaterial.GetAll(connection, Anch.ID);
                Anch.bulkstrengths = AnchorBulk_Strenght.GetAll(connection, Anch.ID);
                Anch.assortments = Assortment.GetAll(connection, Anch.ID);
                Anch.anchor_infos = AnchorInformation.GetAll(connection, Anch.ID);
                
                // Must be set before Text1, Text2 or Secondary is read, because they take the
                // language from it.
                Anch.CallingModule = caller;

                toReturn.Add(Anch);
            }

            return toReturn;
        }

        /// <summary>
        /// Picks the info for the context language, else for language 1. Sorting ascending by
        /// LanguageID and taking the last match returns the higher of the two IDs that are present.
        /// Example: langID 3 with infos for languages 1, 2 and 3 gives the language 3 entry; with
        /// only 1 and 2 it gives language 1. If the chosen entry's Text1 is empty, the first entry
        /// in load order is used whatever its language; with no match at all the result is an empty
        /// string.
        /// </summary>
        public string GetText1()
        {
            string txt = "";
            // The language depends on CallingModule's name, so the same anchor can show different
            // texts to different modules.
            int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
            // Each check below repeats the same sort and search. OrderBy is stable, so among
            // entries with equal LanguageID the one loaded last wins.
            if (this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1) != null)
            {
                if (this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).Text1.Length > 0)
                {
                    // Last cannot throw here, because the check above found a match with the same
                    // condition.
                    txt = this.anchor_infos.OrderBy(x => x.LanguageID).Last(x => x.LanguageID == langID || x.LanguageID == 1).Text1;
                }
                else
                {
                    // This fallback ignores language: index 0 is the first row returned by
                    // AnchorInformation.GetAll.
                    txt = this.anchor_infos[0].Text1;

                }
            }

            // Stays empty when no entry has the context language or language 1.
            return txt;
        }

        /// <summary>
        /// Same lookup and fallback as GetText1, applied to Text2.
        /// </summary>
        public string GetText2()
        {
            string txt = "";
            int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
            // Same condition as in GetText1: the higher of langID and 1 wins among the entries
            // present.
            if (this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1) != null)
            {
                if (this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).Text2.Length > 0)
                {
                    txt = this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).Text2;
                }
                else
                {
                    // Used when the chosen entry's Text2 is empty; it may be in another language.
                    txt = this.anchor_infos[0].Text2;

                }
            }
            return txt;
        }

        /// <summary>
        /// Same lookup and fallback as GetText1, applied to the Secondary field of anchor_infos.
        /// </summary>
        public string GetSecondary()
        {
            string txt = "";
            int langID = Helper.Helper.GetContextLanguageID(CallingModule.ToString());
            // With a langID below 1, only the language 1 entry can be chosen, since it sorts last
            // among the matches.
            if (this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1) != null)
            {
                if (this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).Secondary.Length > 0)
                {
                    txt = this.anchor_infos.OrderBy(x => x.LanguageID).LastOrDefault(x => x.LanguageID == langID || x.LanguageID == 1).Secondary;
                }
                else
                {
                    // Used when the chosen Secondary is empty; it may be in another language.
                    txt = this.anchor_infos[0].Secondary;

                }
            }

            return txt;
        }

    }
}
