using EPDM.Interop.epdm;
using BRIVIMEX.ES.EPDM.Properties;

namespace BRIVIMEX.ES.EPDM
{
    /// <summary>
    /// The PDM add-in: registers one menu command for each of its commands and runs the chosen
    /// one on the selected file or folder.
    /// </summary>
    public class EPDMAddIn : IEdmAddIn5
    {
        /// <summary>Passed on to the commands; they take the Document Manager's key from DmUtility.</summary>
        private const string DOC_LICENSE_KEY = "";

        private enum Command
        {
            AutoCheckIn = 1,
            CheckInAgree,
            PasteESign,
            PropertyEditPDM,
            OutPutBomInfo,
            SetLanguage,
            AssemblyInfoOutput,
            Diversion
        }

        public void GetAddInInfo(ref EdmAddInInfo poInfo, IEdmVault5 poVault, IEdmCmdMgr5 poCmdMgr)
        {
            // The language chosen with SetLanguage applies from the add-in's start.
            BRIVIMEX.ES.SWAT.Common.CultureSet.SetIniCulture();

            poInfo.mbsAddInName = Resources.TITLE;
            poInfo.mbsCompany = Resources.EDM_001;
            poInfo.mbsDescription = Resources.EDM_002;
            poInfo.mlAddInVersion = 1;

            poCmdMgr.AddCmd((int)Command.AutoCheckIn, Resources.APP_003);
            poCmdMgr.AddCmd((int)Command.CheckInAgree, Resources.APP_010);
            poCmdMgr.AddCmd((int)Command.PasteESign, Resources.APP_006);
            poCmdMgr.AddCmd((int)Command.PropertyEditPDM, Resources.APP_002);
            poCmdMgr.AddCmd((int)Command.OutPutBomInfo, Resources.APP_001);
            poCmdMgr.AddCmd((int)Command.SetLanguage, Resources.APP_005);
            poCmdMgr.AddCmd((int)Command.AssemblyInfoOutput, Resources.APP_004);
            poCmdMgr.AddCmd((int)Command.Diversion, Resources.APP_007);
        }

        public void OnCmd(ref EdmCmd poCmd, ref EdmCmdData[] ppoData)
        {
            // The first selected item; a selected file gives its folder as the second ID.
            EdmCmdData data = ppoData.Length > 0 ? ppoData[0] : new EdmCmdData { mbsStrData1 = "" };
            switch ((Command)poCmd.mlCmdID)
            {
                case Command.AutoCheckIn:
                    new AutoCheckIn.AutoCheckIn().Run(DOC_LICENSE_KEY);
                    break;
                case Command.CheckInAgree:
                    new CheckInAgree.CheckInAgree().Run(DOC_LICENSE_KEY, ((IEdmVault5)poCmd.mpoVault).Name, data.mlObjectID2 != 0 ? data.mlObjectID2 : data.mlObjectID1);
                    break;
                case Command.PasteESign:
                    new PasteESign.PasteESign().Run(data.mbsStrData1);
                    break;
                case Command.PropertyEditPDM:
                    new PropertyEditPDM.PropertyEditPDM().Run(data.mbsStrData1, DOC_LICENSE_KEY);
                    break;
                case Command.OutPutBomInfo:
                    new OutPutBomInfo.OutPutBomInfo().Run(data.mbsStrData1, DOC_LICENSE_KEY);
                    break;
                case Command.SetLanguage:
                    new SetLanguage.SetLanguage().Run();
                    break;
                case Command.AssemblyInfoOutput:
                    new AssemblyInfoOutput.AssemblyInfoOutput().Run(DOC_LICENSE_KEY);
                    break;
                case Command.Diversion:
                    new Diversion.Diversion().Run(DOC_LICENSE_KEY);
                    break;
            }
        }
    }
}
