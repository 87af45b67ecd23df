/*
 * Drawing and geometry helpers for a SOLIDWORKS session, written against the interop API. The
 * drawing methods walk each view from GetFirstView through GetNextView and use the document's
 * selection manager: they clear it, add matching annotations, sketch items or views, then delete,
 * suppress or unsuppress the selection. Each catch turns an exception into false, null, an empty
 * list or an empty string. The remaining members classify paths by extension, check whether the
 * application has open documents, rewrite component names and hold face, body and edge data with
 * lengths converted to millimetres.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TemplateDesign.Common
{
    public partial class Cls_Sw
    {
        #region method

        /// <summary>
        /// Reads the edge's curve parameters, casts the start and end points to coordinate arrays
        /// and hands both to the two-point overload; any exception, including a failed cast, gives
        /// null.
        /// </summary>
        public MathVector func_GetNormaliseVector(Edge swEdge)
        //原点からのベクトルを返すメソッド
        {
            MathVector swVector = null;

            try
            {
                CurveParamData swParam = swEdge.GetCurveParams3();

                double[] startPt = (double[])swParam.StartPoint;
                double[] endPt = (double[])swParam.EndPoint;

                swVector = func_GetNormaliseVector(startPt, endPt);


            }
            catch
            {
                swVector = null;
            }

            return swVector;
        }

        /// <summary>
        /// Deletes the annotations whose layer name matches layerName, ignoring case, in every view
        /// of the drawing. Returns false only when an exception is caught, so finding nothing still
        /// returns true.
        /// </summary>
        public bool func_DeleteAnnotationOnLayer(DrawingDoc swDraw, string layerName)
        {
            bool flag = true;
            ModelDoc2 swModel = (ModelDoc2)swDraw;

            SelectionMgr swMgr = swModel.SelectionManager;

            bool deleteFlag = false;
            //注釈の解除
            try
            {
                View swView = swDraw.GetFirstView();

                // Clearing first means anything the user had already selected is not deleted along
                // with the annotations.
                swModel.ClearSelection2(true);

                while (swView != null)
                {
                    //レイヤー上の注釈を削除

                    for (Annotation annotation = (Annotation)swView.GetFirstAnnotation3(); annotation != null; annotation = (Annotation)annotation.GetNext3())
                    {
                        // Annotations with no layer are skipped here, which also keeps the Equals
                        // call below from running on null.
                        if (annotation.Layer != null)
                        {
                            if (annotation.Layer.Equals(layerName, StringComparison.OrdinalIgnoreCase))
                            {
                                swMgr.AddSelectionListObject(annotation, null);
                            }
                        }
                    }
                    // Deletion runs once per view, and only when that view added at least one
                    // annotation to the selection.
                    if (swMgr.GetSelectedObjectCount() != 0)
                    {
                        swModel.EditDelete();
                        deleteFlag = true;
                    }


                    //次のビューを呼ぶ
                    swView = (View)swView.GetNextView();
                }

                // The selection is cleared and the model rebuilt once at the end, and only if some
                // view actually deleted something.
                if (deleteFlag)
                {
                    swModel.ClearSelection2(true);


                    swModel.ForceRebuild3(true);
                }
            }
            catch
            {
                flag = false;
            }


            return flag;

        }

        /// <summary>
        /// Deletes the sketch segments and sketch points on layerName from each view's sketch. If
        /// the sheet is not in edit mode, it returns false at once and changes nothing. Otherwise
        /// it enters sketch editing, and the finally block puts the drawing back into sheet editing
        /// even when an exception is caught.
        /// </summary>
        public bool func_DeleteSketchOnLayer(DrawingDoc swDraw, string layerName)
        {
            bool flag = true;
            ModelDoc2 swModel = (ModelDoc2)swDraw;

            SelectionMgr swMgr = swModel.SelectionManager;

            if (!swDraw.GetEditSheet())
            {
                return false;
            }



            swDraw.EditSketch();
            try
            {

                View swView = swDraw.GetFirstView();

                while (swView != null)
                {

                    // The selection is cleared for each view, so a delete acts only on items
                    // collected from the current view's sketch.
                    swModel.ClearSelection2(true);

                    Sketch swSketch = swView.GetSketch();

                    if (swSketch != null)
                    {
                        object segArr = swSketch.GetSketchSegments();

                        if (segArr != null)
                        {
                            foreach (SketchSegment seg in (Object[])segArr)
                            {
                                if (seg.Layer.Equals(layerName, StringComparison.OrdinalIgnoreCase))
                                {
                                    swMgr.AddSelectionListObject(seg, null);
                                }
                            }
                        }

                        object ptArr = swSketch.GetSketchPoints2();

                        if (ptArr != null)
                        {
                            foreach (SketchPoint pt in (Object[])ptArr)
                            {
                                if (pt.Layer.Equals(layerName, StringComparison.OrdinalIgnoreCase))
                                {
                                    swMgr.AddSelectionListObject(pt, null);
                                }
                            }
                        }

                        // Delete and rebuild run only when this view's segments or points put
                        // something in the selection.
                        if (swMgr.GetSelectedObjectCount() != 0)
                        {
                            swModel.DeleteSelection(false);

                            swModel.EditRebuild3();
                        }


                    }

                    //次のビューを呼ぶ
                    swView = (View)swView.GetNextView();
                }
            }
            catch
            {
                flag = false;

            }
            finally
            {
                swDraw.EditSheet();
            }

            return flag;

        }

        /// <summary>
        /// Makes layerName the current layer. The name of the layer that was current before the
        /// call is returned through lastLname, which lets a caller restore it later. When no layer
        /// of that name exists, it is created as a continuous thin-line layer if create is true;
        /// otherwise the method returns false and the current layer is left as it was.
        /// </summary>
        public bool func_ActivateLayer(DrawingDoc swDraw, string layerName, bool create, out string lastLname)
        {
            bool flag = true;

            LayerMgr swMgr = ((ModelDoc2)swDraw).GetLayerManager();

            // The current layer is read before the try, so lastLname is assigned even when a later
            // step throws.
            lastLname = swMgr.GetCurrentLayer();
            //現在レイヤーの取得
            try
            {
                // Example: if "Notes" is current and "notes" is requested, the comparison ignores
                // case, so the method returns true without searching or setting anything.
                if (lastLname.Equals(layerName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                // An empty name bypasses the layer-list search and is passed straight to
                // SetCurrentLayer.
                if (layerName == "")
                {
                    swDraw.SetCurrentLayer(layerName);

                    return true;
                }


                //レイヤー名のリストを取得
                bool findFlag = false;
                object nameList = swMgr.GetLayerList();
                if (nameList != null)
                {
                    foreach (string name in (System.Collections.IEnumerable)nameList)
                    {
                        // Each listed name is looked up as a Layer object, and that object's Name
                        // is compared, ignoring case.
                        if (((Layer)swMgr.GetLayer(name)).Name.Equals(layerName, StringComparison.OrdinalIgnoreCase))
                        {
                            findFlag = true;
                            break;
                        }
                    }
                }
                //指定されたレイヤー名がない場合は作成を選んでれば追加
                if (findFlag == false)
                {
                    if (create)
                    {
                        swMgr.AddLayer(layerName, "", 0, (int)swLineStyles_e.swLineCONTINUOUS, (int)swLineWeights_e.swLW_THIN);
                    }
                    else
                    {
                        return false;
                    }
                }

                //アクティブにする
                swDraw.SetCurrentLayer(layerName);


            }
            catch
            {
                flag = false;
            }

            return flag;
        }


        /// <summary>
        /// Collects the table annotations of the given type whose annotation lies on layerName,
        /// scanning every view. On an exception the list is cleared, so the caller gets an empty
        /// list and never a partial one.
        /// </summary>
        public List<object> func_GetTableOnLayer(DrawingDoc swDraw, string layerName, swTableAnnotationType_e type)
        {
            List<object> getList = new List<object>();

            try
            {
                View swView = swDraw.GetFirstView();

                while (swView != null)
                {

                    for (TableAnnotation swData = (TableAnnotation)swView.GetFirstTableAnnotation(); swData != null; swData = (TableAnnotation)swData.GetNext())
                    {
                        if ((int)type == swData.Type && swData.GetAnnotation().Layer.Equals(layerName, StringComparison.OrdinalIgnoreCase))
                        {
                            getList.Add(swData);
                        }

                    }

                    swView = (View)swView.GetNextView();
                }

            }
            catch
            {
                getList.Clear();
            }


            return getList;
        }

        /// <summary>
        /// Selects every view on swSheet, or on the current sheet when swSheet is null, then
        /// unsuppresses them when flag is true or suppresses them when it is false, and rebuilds. A
        /// sheet with no views does nothing and returns true.
        /// </summary>
        public bool func_SetVisibleViewAll(DrawingDoc swDraw, Sheet swSheet, bool flag)
        {
            bool resFlag = true;

            ModelDoc2 swModel = (ModelDoc2)swDraw;
            try
            {
                SelectionMgr swMgr = swModel.SelectionManager;

                // Clearing the selection first means only this sheet's views are suppressed or
                // unsuppressed.
                swModel.ClearSelection();

                Sheet swShtTmp = swSheet;
                if (swShtTmp == null)
                {
                    swShtTmp = (Sheet)swDraw.GetCurrentSheet();

                }

                Object[] swViews = (Object[])swShtTmp.GetViews();

                if (swViews != null)
                {
                    foreach (View swView in (Object[])swViews)
                    {
                        swMgr.AddSelectionListObject(swView, null);
                    }
                    if (flag)
                    {
                        swDraw.UnsuppressView();
                    }
                    else
                    {
                        swDraw.SuppressView();
                    }

                    swDraw.EditRebuild();
                }
            }
            catch
            {
                resFlag = false;
            }


            return resFlag;
        }

        /// <summary>
        /// Maps a file path to a document type by its extension, compared after upper-casing. A
        /// blank or whitespace-only path, or any other extension, gives swDocNONE. For example,
        /// "C:\a\b.sldprt" gives swDocPART.
        /// </summary>
        public swDocumentTypes_e GetDocumentType(string path)
        {
            if (path.Trim().Length.Equals(0)) return swDocumentTypes_e.swDocNONE;

            switch (Path.GetExtension(path).ToUpper())
            {
                case @".SLDASM":
                    return swDocumentTypes_e.swDocASSEMBLY;
                case @".SLDPRT":
                    return swDocumentTypes_e.swDocPART;
                case @".SLDDRW":
                    return swDocumentTypes_e.swDocDRAWING;
                default:
                    return swDocumentTypes_e.swDocNONE;
            }
        }

        public bool isOpenedDocuments()
        {
            bool flag = false;

            // True as soon as the application reports at least one open document.
            if (swApp.GetDocumentCount() > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// For each '/'-separated segment, the text after the last '-' is wrapped in angle brackets
        /// and that '-' is dropped. Example: "Frame-A-1/Bolt-3" becomes
        /// "Frame-A&lt;1&gt;/Bolt&lt;3&gt;". A segment with no '-' makes findIndex -1, Substring
        /// throws, and the whole result is "".
        /// </summary>
        public string func_ReplacePartName(string name)
        {
            string resName = "";
            bool firstFlag = true;
            //文字列：”/”を挟んで２回”-”の後を”<“に置き換える
            try
            {

                foreach (string partName in name.Split('/'))
                {
                    if (firstFlag)
                    {
                        firstFlag = false;
                    }
                    else
                    {
                        resName += @"/";
                    }

                    int findIndex = partName.LastIndexOf('-');

                    resName += partName.Substring(0, findIndex);
                    resName += @"<";
                    resName += partName.Substring(findIndex + 1);
                    resName += @">";
                }






            }
            catch
            {
                resName = "";
            }

            return resName;
        }
        #endregion

        #region define class GeoData
        // 形状素線解析用データ
        public class FaceData
        {
            public Face2 _swFace;            // フェース
            /// <summary>
            /// Holds the safe entity taken from the same face through GetSafeEntity, stored
            /// alongside the plain face reference.
            /// </summary>
            public Face2 _swSafeFace;        // フェース

            /// <summary>
            /// Starts at double.MinValue until the constructor replaces it with the real area.
            /// </summary>
            public double _area = -1.7976931348623157E+308; // SOLIDWORKS用単位[mm^2]

            public double[] _normal = new double[3];
            public double[] _center = new double[3];

            public FaceData(Face2 swFace)
            {
                _swFace = swFace;
                _swSafeFace = (Face2)((Entity)swFace).GetSafeEntity();
                // GetArea returns square metres, so multiplying by 1000 twice gives mm^2; for
                // example, 0.0001 m^2 becomes 100 mm^2.
                _area = swFace.GetArea() * 1000 * 1000;
                _normal[0] = (double)swFace.Normal[0];
                _normal[1] = (double)swFace.Normal[1];
                _normal[2] = (double)swFace.Normal[2];

                double[] box = (double[])swFace.GetBox();
                // The box array holds the minimum x, y, z followed by the maximum x, y, z in
                // metres, so each centre coordinate is min plus half the extent, scaled to mm.
                // Example: x from 0.01 to 0.03 gives 0.02 m, which becomes 20 mm.
                _center[0] = (box[0] + Math.Abs((box[3] - box[0]) * 0.5)) * 1000;
                _center[1] = (box[1] + Math.Abs((box[4] - box[1]) * 0.5)) * 1000;
                _center[2] = (box[2] + Math.Abs((box[5] - box[2]) * 0.5)) * 1000;
            }
        }


        // 展開データ
        public class BodyData
        {
            public Body2 _Body;
            //展開後のボックスのサイズと位置
            public double[] _boxPt;
            public double[] _boxSize;
        }

        public partial class EdgeData
        {
            /// <summary>
            /// Pairs an edge with its curve; the type is partial, so more members may be declared
            /// elsewhere.
            /// </summary>
            public Edge _swEdge;
            public Curve _swCrv;
        }
        #endregion
    }
}
