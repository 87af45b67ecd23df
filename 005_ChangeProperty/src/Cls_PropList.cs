/*
 * Defines a list of entries, each pairing a string with a list of property records, and a method
 * that walks the features of the active SolidWorks document. The method gets a SolidWorks
 * application object through COM activation by class ID and reads its active document. It then
 * visits each top-level feature in order, stepping through that feature's sub-features before
 * moving on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Runtime;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

public class Cls_PropList : List<Cls_PropList.Cls_PropXML>
{
    public void func_exeProperty(TemplateDesign.Common.Cls_Sw clssw)
    {
        SolidWorks.Interop.sldworks.SldWorks swapp = (SolidWorks.Interop.sldworks.SldWorks)System.Activator.CreateInstance(Type.GetTypeFromCLSID(Guid.Parse("2F315BE3-B0E2-4C87-B9F3-EFA160FD4B66")));
        // ActiveDoc is null when no document is open, and then there is nothing to walk.
        SolidWorks.Interop.sldworks.ModelDoc2 swModel = (SolidWorks.Interop.sldworks.ModelDoc2)swapp.ActiveDoc;
        if (swModel == null)
        {
            return;
        }
        SolidWorks.Interop.sldworks.Feature featCurrent = (SolidWorks.Interop.sldworks.Feature)swModel.FirstFeature();
        SolidWorks.Interop.sldworks.Feature featSubCurrent = null;

        while (featCurrent != null)
        {
            featSubCurrent = (SolidWorks.Interop.sldworks.Feature)featCurrent.GetFirstSubFeature();
            if (featSubCurrent != null)
            {
                // Each step takes the next sub-feature until GetNextSubFeature returns null, and
                // only then does the outer loop advance.
                do
                {
                    featSubCurrent = (SolidWorks.Interop.sldworks.Feature)featSubCurrent.GetNextSubFeature();
                } while (featSubCurrent != null);
            }
            featCurrent = (SolidWorks.Interop.sldworks.Feature)featCurrent.GetNextFeature();
        }
    }

    public class Cls_PropXML
    {
        public string prpChangeModel = string.Empty;
        public List<Cls_PrpInfo> prpList = new List<Cls_PrpInfo>();
    }

    public class Cls_PrpInfo
    {
        public string prpName = string.Empty;
        /// <summary>
        /// Both integer fields start at int.MinValue rather than zero, so a record that is never
        /// set keeps that value.
        /// </summary>
        public int prpType = int.MinValue;
        public string prpVal = string.Empty;
        public int appriciate = int.MinValue;
    }
}
