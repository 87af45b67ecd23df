/*
 * Reports a 32-bit process by checking that pointers are four bytes wide.
 */
using System;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    internal static class Util
    {
        /// <summary>
        /// 32bitプロセスであることを示すフラグ
        /// </summary>
        public static bool Is32Bit
        {
            get { return IntPtr.Size.Equals(4); }
        }
    }
}
