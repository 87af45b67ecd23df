/*
 * Opaque cursor passed between the folder enumeration calls; IsNull is its only member.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EPDM.Interop.epdm
{
  [ComImport]
    [Guid("31732F6B-3B90-44D2-BBC4-4B009A607524")]
  public partial interface IEdmPos5
  {
    [DispId(1)]
    bool IsNull {[MethodImpl(MethodImplOptions.InternalCall)][DispId(1)]get;}
  }
}
