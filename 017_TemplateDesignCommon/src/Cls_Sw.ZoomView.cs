/*
 * Zooms a model's active view to a box given by two corners in model space. Both corners are
 * mapped through the view's orientation transform, each axis is reordered so the lower value comes
 * first, and the box is passed to ViewZoomTo2. It relies on the class's swApp member for the math
 * utility.
 */
namespace TemplateDesign.Common
{
    public partial class Cls_Sw
    {
        /// <summary>
        /// zoopPt needs at least six values: the first corner's x, y, z, then the opposite
        /// corner's; a shorter array throws.
        /// </summary>
        public void func_ZoomView(SolidWorks.Interop.sldworks.ModelDoc2 swModel, double[] zoopPt)
        {
            SolidWorks.Interop.sldworks.MathUtility mathUtil = (SolidWorks.Interop.sldworks.MathUtility)swApp.GetMathUtility();
            SolidWorks.Interop.sldworks.MathTransform nModelViewTransform = ((SolidWorks.Interop.sldworks.ModelView)swModel.ActiveView).Orientation3;

            SolidWorks.Interop.sldworks.MathPoint nModelMinPoint = (SolidWorks.Interop.sldworks.MathPoint)mathUtil.CreatePoint(new double[] { zoopPt[0], zoopPt[1], zoopPt[2] });
            SolidWorks.Interop.sldworks.MathPoint nModelMaxPoint = (SolidWorks.Interop.sldworks.MathPoint)mathUtil.CreatePoint(new double[] { zoopPt[3], zoopPt[4], zoopPt[5] });

            // The transform can reverse an axis, so a transformed minimum may end up above its
            // maximum.
            nModelMinPoint = (SolidWorks.Interop.sldworks.MathPoint)nModelMinPoint.MultiplyTransform(nModelViewTransform);
            nModelMaxPoint = (SolidWorks.Interop.sldworks.MathPoint)nModelMaxPoint.MultiplyTransform(nModelViewTransform);

            double[] boxCorner = new double[6];
            boxCorner[0] = nModelMinPoint.ArrayData[0];
            boxCorner[1] = nModelMinPoint.ArrayData[1];
            boxCorner[2] = nModelMinPoint.ArrayData[2];
            boxCorner[3] = nModelMaxPoint.ArrayData[0];
            boxCorner[4] = nModelMaxPoint.ArrayData[1];
            boxCorner[5] = nModelMaxPoint.ArrayData[2];

            // Each axis is swapped on its own, e.g. x of 0.2 and -0.1 become -0.1 and 0.2.
            if (boxCorner[0] > boxCorner[3])
            {
                boxCorner[0] = nModelMaxPoint.ArrayData[0];
                boxCorner[3] = nModelMinPoint.ArrayData[0];
            }

            if (boxCorner[1] > boxCorner[4])
            {
                boxCorner[1] = nModelMaxPoint.ArrayData[1];
                boxCorner[4] = nModelMinPoint.ArrayData[1];
            }

            if (boxCorner[2] > boxCorner[5])
            {
                boxCorner[2] = nModelMaxPoint.ArrayData[2];
                boxCorner[5] = nModelMinPoint.ArrayData[2];
            }

            swModel.ViewZoomTo2(boxCorner[0], boxCorner[1], boxCorner[2], boxCorner[3], boxCorner[4], boxCorner[5]);

        }
    }
}
