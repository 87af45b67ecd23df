/*
 * Extension helpers for a SolidWorks add-in. They look up forms in a list of PropertyPageForm
 * objects and attach a form's window handle to a property manager page, using a handle width that
 * matches the process bitness. They also walk the linked lists the SolidWorks API exposes for
 * features, sub-features and drawing views. The walks are iterators, so nothing is read from the
 * model until the result is enumerated, and each follows the next-pointer until it returns null. A
 * TreeNode helper removes the whole top-level branch that contains a node.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.Common
{
    public static class Extensions
    {
        #region Collection

        /// <summary>
        /// Returns null on an empty list instead of throwing, so the lookups below give null when
        /// nothing matches.
        /// </summary>
        public static PropertyPageForm GetFirstForm(this List<PropertyPageForm> lstForm)
        {
            if (lstForm.Count > 0)
                return lstForm.First();

            return null;
        }

        public static PropertyPageForm GetFormByResourceId(this List<PropertyPageForm> lstForm, int resourceId)
        {
            // If several forms share a resource id, the first one in list order is returned.
            return lstForm.Where(row => row.ResourceId == resourceId).ToList().GetFirstForm();
        }

        public static PropertyPageForm GetFormByFormType(this List<PropertyPageForm> lstForm, Type target)
        {
            // The runtime type must equal target exactly; an instance of a subclass of target does
            // not match.
            return lstForm.Where(row => row.GetType().Equals(target)).ToList().GetFirstForm();
        }

        #endregion

        public static void AddHandler(this IPropertyManagerPageWindowFromHandle pmpWinFormHandler, PropertyPageForm objForm)
        {
            // The branch keeps the handle from being narrowed to 32 bits in a 64-bit process.
            if (Is32Bit)
                pmpWinFormHandler.SetWindowHandle((int)objForm.Handle);
            else
                pmpWinFormHandler.SetWindowHandlex64((Int64)objForm.Handle);
        }

        public static bool Is32Bit
        {
            get
            {
                // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one.
                return IntPtr.Size.Equals(4);
            }
        }

        public static string GetName2Last(this Component2 sldComp)
        {
            if (sldComp == null)
                return string.Empty;

            // Keeps the text after the last '/': "A-1/B-2" gives "B-2", and a name with no '/'
            // comes back whole.
            return sldComp.Name2.Split('/').Last();
        }

        /// <summary>
        /// Get ModelDoc2 Root Component2 from ModelDoc2(EXtension)
        /// </summary>
        /// <param name="sldMdoc"></param>
        /// <returns></returns>
        public static Component2 GetComponent2(this ModelDoc2 sldMdoc)
        {
            IConfigurationManager pConfMgr = sldMdoc.ConfigurationManager;

            // With no active configuration there is no root component to ask for, so null is
            // returned.
            if (pConfMgr.ActiveConfiguration == null)
                return null;

            return pConfMgr.ActiveConfiguration.IGetRootComponent2();
        }

        /// <summary>
        /// Get FeatureList from Doc
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <returns></returns>
        public static IEnumerable GetFeatures(this ModelDoc2 sldMDoc)
        {
            // A null document gives an empty sequence; as in every iterator here, this check runs
            // only when enumeration starts.
            if (sldMDoc == null)
                yield break;

            Feature sldFeat = (Feature)sldMDoc.FirstFeature();

            while (sldFeat != null)
            {
                yield return sldFeat;

                sldFeat = (Feature)sldFeat.GetNextFeature();
            }
        }

        /// <summary>
        /// Get Attribute FeatureList from Doc
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <returns></returns>
        public static IEnumerable GetAttributeFeatures(this ModelDoc2 sldMDoc)
        {
            if (sldMDoc == null)
                yield break;

            Feature sldFeat = (Feature)sldMDoc.FirstFeature();

            while (sldFeat != null)
            {
                // Every top-level feature is visited, but only those whose type name is exactly
                // "Attribute" are yielded; sub-features are not searched here.
                if (sldFeat.GetTypeName2() == "Attribute")
                    yield return sldFeat;

                sldFeat = (Feature)sldFeat.GetNextFeature();
            }
        }

        /// <summary>
        /// Get Drawing View List
        /// </summary>
        /// <param name="sldDraw"></param>
        /// <returns></returns>
        public static IEnumerable GetAllViews(this DrawingDoc sldDraw)
        {
            if (sldDraw == null)
                yield break;

            View sldView = (View)sldDraw.GetFirstView();

            while (sldView != null)
            {
                yield return sldView;

                sldView = (View)sldView.GetNextView();
            }
        }

        public static IEnumerable GetSubFeatures(this Feature sldFeat)
        {
            // Unlike the document walks, there is no null check, so sldFeat must not be null when
            // enumeration starts.
            Feature sldSubFeat = (Feature)sldFeat.GetFirstSubFeature();

            while (sldSubFeat != null)
            {
                yield return sldSubFeat;

                sldSubFeat = (Feature)sldSubFeat.GetNextSubFeature();
            }
        }

        /// <summary>
        /// Get Attribute SubFeatureList from Doc
        /// </summary>
        /// <param name="sldFeat"></param>
        /// <returns></returns>
        public static IEnumerable GetAttributeSubFeatures(this Feature sldFeat)
        {
            Feature sldSubFeat = (Feature)sldFeat.GetFirstSubFeature();

            while (sldSubFeat != null)
            {
                // Same filter as GetAttributeFeatures, applied one level down to this feature's
                // sub-features.
                if (sldSubFeat.GetTypeName2() == "Attribute")
                    yield return sldSubFeat;

                sldSubFeat = (Feature)sldSubFeat.GetNextSubFeature();
            }
        }

        /// <summary>
        /// Remove TreeNode(EXtension)
        /// </summary>
        /// <param name="node"></param>
        public static void RemoveTree(this TreeNode node)
        {
            if (node == null)
                return;

            TreeView part = node.TreeView;
            try
            {
                // ResumeLayout sits in finally so layout resumes even if Remove throws.
                part.SuspendLayout();
                // Climbing to the root means the whole top-level branch goes: removing a
                // grandchild also removes its grandparent and every node under it.
                while (node.Parent != null)  // bubble up to real parent node
                    node = node.Parent;

                node.Remove();
            }
            finally
            {
                part.ResumeLayout();
                part = null;
            }
        }
    }
}
