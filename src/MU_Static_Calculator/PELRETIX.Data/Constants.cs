/*
 * Single-bit flag values for anchor1 to anchor9 that can be combined with bitwise OR, plus a mask
 * and four edge values.
 */
namespace PELRETIX.Data
{
    public static class Constants
    {
        public const ushort anchor1 = 1;
        public const ushort anchor2 = 2;
        public const ushort anchor3 = 4;
        public const ushort anchor4 = 8;
        public const ushort anchor5 = 16;
        public const ushort anchor6 = 32;
        public const ushort anchor7 = 64;
        public const ushort anchor8 = 128;
        public const ushort anchor9 = 256;
        public const ushort allAnchors = 8191;
        /// <summary>
        /// The edge values use only bits 13 to 15, so they never overlap the low thirteen bits that
        /// allAnchors covers.
        /// </summary>
        public const ushort edge1p = 40960;
        public const ushort edge2p = 32768;
        public const ushort edge1n = 24576;
        public const ushort edge2n = 16384;
    }
}
