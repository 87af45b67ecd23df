/*
 * Wraps the SolidWorks Document Manager API: it gets an SwDMApplication by trying each key in a
 * private license list, then opens documents through it. Failures are shown to the user through
 * Message.ShowErrorMessage with the caller's dllName, and the method returns false or null rather
 * than throwing. Callers first get an application from GetDocumentManagerApplication or probe for
 * one with CheckGetDocumentManagerApplication. They then pass it to a GetSwDmDocument variant with
 * the file path, document type and authority flag, and each variant casts the result to its own
 * document interface.
 */
using SolidWorks.Interop.swdocumentmgr;

namespace BRIVIMEX.ES.SWAT.Common
{
    // SolidWorks Document Manager Utility
    public static class DmUtility
    {
        /// <summary>
        /// Keys are tried in order and the first one that gives an application wins; with an empty
        /// list nothing is tried and the error message is shown.
        /// </summary>
        private static string[] DOCUMENTMANAGER_LICENSE_KEY_LIST =
        {
            "YOUR_DOCUMENT_MANAGER_LICENSE_KEY",
        };

        /// <summary>
        /// DmUtility.CheckGetDocumentManagerApplication
        /// Check whether connection goes fine with DocumentMAnagerApplication
        /// </summary>
        public static bool CheckGetDocumentManagerApplication(string dllName)
        {
            SwDMApplication swDocMgrApp = null;

            // One factory is created per call and reused for every key.
            SwDMClassFactory swDMClassFactory = new SwDMClassFactoryClass();

            foreach (string licenseKey in DOCUMENTMANAGER_LICENSE_KEY_LIST)
            {
                // An exception from GetApplication is swallowed so the loop moves on to the next
                // key.
                try
                {
                    swDocMgrApp = swDMClassFactory.GetApplication(licenseKey);
                }
                catch
                {
                }

                if (swDocMgrApp != null)
                    return true;
            }

            //Check Document Manager
            if (swDocMgrApp == null)
                Message.ShowErrorMessage(dllName, Properties.Resources.DMLICENSE_NOT_WRONG);

            // Reached only when no key gave an application, after the message is already shown, so
            // callers need not report the failure again.
            return false;
        }

        /// <summary>
        /// DmUtility.GetDocumentManagerApplication
        /// Get Application instance for Document Manager
        /// </summary>
        /// <returns>SwDMApplication</returns>
        public static SwDMApplication GetDocumentManagerApplication(string dllName)
        {
            // Same key loop as CheckGetDocumentManagerApplication, but it returns the instance, or
            // null after the error message when every key fails.
            SwDMApplication swDocMgrApp = null;

            SwDMClassFactory swDMClassFactory = new SwDMClassFactoryClass();

            foreach (string licenseKey in DOCUMENTMANAGER_LICENSE_KEY_LIST)
            {
                try
                {
                    swDocMgrApp = swDMClassFactory.GetApplication(licenseKey);
                }
                catch
                {
                }

                if (swDocMgrApp != null)
                    return swDocMgrApp;
            }

            //Check Document Manager
            if (swDocMgrApp == null)
                Message.ShowErrorMessage(dllName, Properties.Resources.DMLICENSE_NOT_WRONG);

            return swDocMgrApp;
        }

        /// <summary>
        /// DmUtility.GetSwDmDocument
        /// Get Document 
        /// </summary>
        /// <returns>SwDMDocument</returns>
        public static SwDMDocument GetSwDmDocument(string dllName, SwDMApplication swDocMgrApp, string filePath, SwDmDocumentType swDmDocType, bool authority)
        {
            // The open error code is not passed back; callers only see a null document, and the
            // message names filePath.
            SwDmDocumentOpenError swDmDocerr;
            
            // The authority flag is passed unchanged as the third argument of GetDocument;
            // swDocMgrApp must be a live application from GetDocumentManagerApplication.
            SwDMDocument swDmDoc = swDocMgrApp.GetDocument(filePath, swDmDocType, authority, out swDmDocerr);
            if (swDmDoc == null)
                Message.ShowErrorMessage(dllName, Properties.Resources.DMLICENSE_NOT_GET_DOCUMENT + System.Environment.NewLine + filePath);

            return swDmDoc;
        }

        /// <summary>
        /// DmUtility.GetISwDmDocument8
        /// Get ISwDMDocument8 
        /// </summary>
        /// <returns>ISwDMDocument8</returns>
        public static ISwDMDocument8 GetISwDmDocument8(string dllName, SwDMApplication swDocMgrApp, string filePath, SwDmDocumentType swDmDocType, bool authority)
        {
            SwDmDocumentOpenError swDmDocerr;

            // A null document stays null through the cast, so the null check below still reports a
            // failed open.
            ISwDMDocument8 swDmDoc = (ISwDMDocument8)swDocMgrApp.GetDocument(filePath, swDmDocType, authority, out swDmDocerr);
            if (swDmDoc == null)
                Message.ShowErrorMessage(dllName, Properties.Resources.DMLICENSE_NOT_GET_DOCUMENT + System.Environment.NewLine + filePath);

            return swDmDoc;
        }

        /// <summary>
        /// DmUtility.GetSwDmDocument15
        /// Get ISwDMDocument15 
        /// </summary>
        /// <returns>SwDMDocument15</returns>
        public static SwDMDocument15 GetSwDmDocument15(string dllName, SwDMApplication swDocMgrApp, string filePath, SwDmDocumentType swDmDocType, bool authority)
        {
            SwDmDocumentOpenError swDmDocerr;

            // Same open-and-report pattern as GetISwDmDocument8, cast to SwDMDocument15.
            SwDMDocument15 swDmDoc = (SwDMDocument15)swDocMgrApp.GetDocument(filePath, swDmDocType, authority, out swDmDocerr);
            if (swDmDoc == null)
                Message.ShowErrorMessage(dllName, Properties.Resources.DMLICENSE_NOT_GET_DOCUMENT + System.Environment.NewLine + filePath);

            return swDmDoc;
        }

        /// <summary>
        /// DmUtility.GetSwDmDocument17
        /// Get ISwDMDocument17 
        /// </summary>
        /// <returns>SwDMDocument17</returns>
        public static SwDMDocument17 GetSwDmDocument17(string dllName, SwDMApplication swDocMgrApp, string filePath, SwDmDocumentType swDmDocType, bool authority)
        {
            SwDmDocumentOpenError swDmDocerr;

            // Same pattern again, cast to SwDMDocument17.
            SwDMDocument17 swDmDoc = (SwDMDocument17)swDocMgrApp.GetDocument(filePath, swDmDocType, authority, out swDmDocerr);
            if (swDmDoc == null)
                Message.ShowErrorMessage(dllName, Properties.Resources.DMLICENSE_NOT_GET_DOCUMENT + System.Environment.NewLine + filePath);

            return swDmDoc;
        }
    }
}
