using System;

namespace SolbeRex.helpers
{
    static class ByteArrayExt
    {
        /// <summary>
        /// Copies src (from srcOffset on) into dst beginning at pos. Throws
        /// ArgumentOutOfRangeException when it does not fit.
        /// </summary>
        public static void InsertBegin(this byte[] dst, int pos, byte[] src, int srcOffset = 0)
        {
            int len = src.Length - srcOffset;
            if (pos < 0 || srcOffset < 0 || len < 0 || pos + len > dst.Length)
                throw new ArgumentOutOfRangeException(nameof(pos));
            Array.Copy(src, srcOffset, dst, pos, len);
        }
    }
}
