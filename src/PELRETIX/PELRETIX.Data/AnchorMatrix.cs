/*
 * Builds 3×3 integer grids for preset anchor layouts, chosen by a letter code, and can add a
 * second grid of augmentation values on top. getMatrix rebuilds both grids on every call, stores
 * them and the two codes in the public properties, and returns the layout grid. When slotted is
 * already true, it first adds the augmentation grid into that layout in place through sumMatrix.
 * The constructor runs getMatrix with "A" and no augmentation, so a new instance starts with a
 * single 1 in the centre cell. slotted is only read here, so it must be set before getMatrix is
 * called to change the result.
 */
namespace PELRETIX.Data
{
    public class AnchorMatrix
    {
        /// <summary>
        /// Each row is a separate array of three cells; after a getMatrix call with slotted set it
        /// holds the layout plus the augmentation, not the bare layout.
        /// </summary>
        public int[][] groupAnchorConfiguration { get; set; }
        public string groupName { get; set; }
        public string groupslottedName { get; set; }
        /// <summary>
        /// Read by getMatrix and never set in this class; changing it afterwards does not recompute
        /// the stored grids.
        /// </summary>
        public bool slotted { get; set; }
        /// <summary>
        /// Filled by getMatrix from the second code and left untouched by the summing, so it keeps
        /// only the augmentation values.
        /// </summary>
        public int[][] slottedConfiguration { get; set; }
        /// <summary>
        /// sets as default the anchor group A with one anchor
        /// </summary>
        public AnchorMatrix()
        {
            // slotted is still false here, so the result is the plain centre-only layout, and the
            // empty code leaves slottedConfiguration all zeros.
            getMatrix("A", "");
        }
        /// <summary>
        /// Transforms the predefined anchor layouts into a matrix representation
        /// </summary>
        /// <param name="name">anchor group layout</param>
        /// <param name="slottedGroup">augmentation level of anchor group if slotted</param>
        /// <returns>integer representation of the number of anchors</returns>
        public int[][] getMatrix(string name, string slottedGroup)
        {
            groupName = name;
            groupslottedName = slottedGroup;
            

            // New arrays are made on each call, so grids returned by earlier calls are not changed
            // by a later one; the returned grid is the same object as this property.
            groupAnchorConfiguration = new int[3][];
            slottedConfiguration = new int[3][];
            
            // Exact, case-sensitive match on the code; any other value, including null, falls to
            // default and gives the same grid as "A".
            switch (name)
            {
                case "A":
                    groupAnchorConfiguration[0] = new int[3] { 0, 0, 0 };
                    groupAnchorConfiguration[1] = new int[3] { 0, 1, 0 };
                    groupAnchorConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
                case "B":
                    groupAnchorConfiguration[0] = new int[3] { 0, 0, 0 };
                    groupAnchorConfiguration[1] = new int[3] { 1, 0, 1 };
                    groupAnchorConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
                case "C":
                    groupAnchorConfiguration[0] = new int[3] { 1, 0, 1 };
                    groupAnchorConfiguration[1] = new int[3] { 0, 0, 0 };
                    groupAnchorConfiguration[2] = new int[3] { 1, 0, 1 };
                    break;
                case "D":
                    groupAnchorConfiguration[0] = new int[3] { 0, 0, 0 };
                    groupAnchorConfiguration[1] = new int[3] { 1, 1, 1 };
                    groupAnchorConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
                case "E":
                    groupAnchorConfiguration[0] = new int[3] { 1, 1, 1 };
                    groupAnchorConfiguration[1] = new int[3] { 0, 0, 0 };
                    groupAnchorConfiguration[2] = new int[3] { 1, 1, 1 };
                    break;
                case "F":
                    groupAnchorConfiguration[0] = new int[3] { 1, 1, 1 };
                    groupAnchorConfiguration[1] = new int[3] { 1, 0, 1 };
                    groupAnchorConfiguration[2] = new int[3] { 1, 1, 1 };
                    break;
                case "G":
                    groupAnchorConfiguration[0] = new int[3] { 1, 1, 1 };
                    groupAnchorConfiguration[1] = new int[3] { 1, 1, 1 };
                    groupAnchorConfiguration[2] = new int[3] { 1, 1, 1 };
                    break;
                default:
                    groupAnchorConfiguration[0] = new int[3] { 0, 0, 0 };
                    groupAnchorConfiguration[1] = new int[3] { 0, 1, 0 };
                    groupAnchorConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
            }

            // Unknown or empty codes, such as the "" the constructor passes, give an all-zero
            // grid, so summing it leaves the layout unchanged. For example, "C" with "C1" and
            // slotted set sums to rows {3,0,1}, {0,0,0}, {3,0,1}.
            switch (slottedGroup)
            {
                case "B1":
                    slottedConfiguration[0] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[1] = new int[3] { 2, 0, 0 };
                    slottedConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
                case "B2":
                    slottedConfiguration[0] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[1] = new int[3] { 0, 0, 2 };
                    slottedConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
                case "C1":
                    slottedConfiguration[0] = new int[3] { 2, 0, 0 };
                    slottedConfiguration[1] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[2] = new int[3] { 2, 0, 0 };
                    break;
                case "C2":
                    slottedConfiguration[0] = new int[3] { 1, 0, 1 };
                    slottedConfiguration[1] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
                case "C3":
                    slottedConfiguration[0] = new int[3] { 0, 0, 2 };
                    slottedConfiguration[1] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[2] = new int[3] { 0, 0, 2 };
                    break;
                case "C4":
                    slottedConfiguration[0] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[1] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[2] = new int[3] { 1, 0, 1 };
                    break;
                default:
                    slottedConfiguration[0] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[1] = new int[3] { 0, 0, 0 };
                    slottedConfiguration[2] = new int[3] { 0, 0, 0 };
                    break;
            }
            // Both branches return the groupAnchorConfiguration array itself, not a copy.
            if (slotted)
            {
                return sumMatrix(groupAnchorConfiguration, slottedConfiguration);
            }
            else
            {
                return groupAnchorConfiguration;
            }
            
        }
        /// <summary>
        /// Sums the values of the augmentations onto the group anchors layouts
        /// </summary>
        protected int[][] sumMatrix(int[][] anchors, int[][] slotted)
        {
            // Loops over the shape of anchors, so slotted needs at least as many rows and cells
            // per row, or an IndexOutOfRangeException is thrown. The sums are written into
            // anchors, and that same array is returned. For example, the "B" middle row {1,0,1}
            // plus the "B1" row {2,0,0} becomes {3,0,1}.
            for (int s = 0; s < anchors.Length; s++)
            {
                for (int x = 0; x < anchors[s].Length; x++)
                {
                    anchors[s][x] = anchors[s][x] + slotted[s][x];
                }
            }
            return anchors;
        }
    }
}
