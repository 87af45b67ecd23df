using SolidWorks.Interop.swdocumentmgr;
using Shared = BRIVIMEX.ES.SWAT.Common.DmUtility;

namespace BRIVIMEX.ES.EPDM.Common
{
    /// <summary>
    /// The Document Manager helpers of the SWAT add-in (BRIVIMEX.ES.SWAT.Common.DmUtility), under
    /// the PDM add-in's namespace.
    /// </summary>
    public static class DmUtility
    {
        public static SwDMApplication GetDocumentManagerApplication(string dllName) => Shared.GetDocumentManagerApplication(dllName);

        public static SwDMDocument GetSwDmDocument(string dllName, SwDMApplication swDocMgrApp, string filePath, SwDmDocumentType swDmDocType, bool authority)
            => Shared.GetSwDmDocument(dllName, swDocMgrApp, filePath, swDmDocType, authority);

        public static ISwDMDocument8 GetISwDmDocument8(string dllName, SwDMApplication swDocMgrApp, string filePath, SwDmDocumentType swDmDocType, bool authority)
            => Shared.GetISwDmDocument8(dllName, swDocMgrApp, filePath, swDmDocType, authority);

        public static SwDMDocument17 GetSwDmDocument17(string dllName, SwDMApplication swDocMgrApp, string filePath, SwDmDocumentType swDmDocType, bool authority)
            => Shared.GetSwDmDocument17(dllName, swDocMgrApp, filePath, swDmDocType, authority);
    }
}
