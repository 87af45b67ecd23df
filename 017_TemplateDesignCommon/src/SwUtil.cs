/*
 * Wraps the SolidWorks COM API for the rest of the program: it gets the application object, opens
 * and closes documents, moves components, reads and writes equations, and reads and writes custom
 * properties. Shared state is the static SldApp. GetApp fills it lazily from a running SolidWorks
 * instance, while QuitModelDoc reads it directly, so that method needs it assigned first. Every
 * equation setter builds a name-to-text dictionary and hands it to SetEquationString. That method
 * uses GetAllEquationString to decide which names are added and which are edited. Equation text is
 * handled as strings of the form "name" = value, with an optional comment after an apostrophe.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TemplateDesign.Common
{
    /// <summary>
    /// Solidworks Common Module
    /// Require: Before Processing [ SwUtil.SldApp = swApp ] . reference by VBA Module
    /// </summary>
    public static class SwUtil
    {
        #region プロパティ

        /// <summary>
        /// Solidworks Application(COM)
        /// </summary>
        public static SldWorks SldApp { get; set; }

        public static int AddinID { get; set; }

        #endregion プロパティ

        #region Interface Function

        /// <summary>
        /// Returns the cached application and only looks it up while SldApp is null. A successful
        /// lookup is stored, so later calls reuse it. A failed lookup is swallowed, so callers can
        /// receive null and then fail on their first member call.
        /// </summary>
        public static SldWorks GetApp()
        {
            if (SldApp == null)
            {
                try
                {
                    // GetActiveObject attaches to an instance already registered as running under
                    // this ProgID; it does not start SolidWorks.
                    SldApp =
                        (SldWorks)Marshal.GetActiveObject("SldWorks.Application");
                }
                catch { }
            }

            return SldApp;
        }
        
        /// <summary>
        /// Comを開けるのがSamePCのみなので、SolidworksVBA Recorderと同じようにobjectで受けて
        /// 普通に変換すると、sldworks interfaceをキャストできないので変換してやる
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        public static T[] CastArray<T>(object value)
        {
            // COM calls hand arrays back as a plain object, so each element is cast one by one.
            // The value must really be an object[]; any other array type makes the (object[]) cast
            // throw.
            T[] result = null;
            if (value != null && value is Array)
            {
                result = Array.ConvertAll(
                    (object[])value, o => (T)o);
            }
            
            // Null or non-array input yields an empty array, never null, so callers can iterate
            // the result directly.
            return result ?? new T[] { };
        }

        /// <summary>
        /// 座標を小数４桁再丸めする
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static double Round(double value, int digits = 4)
            => Math.Round(value, digits, MidpointRounding.AwayFromZero);
            
        /// <summary>
        /// ファイルパスを元にドキュメントのスウィッチを生成
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static swDocumentTypes_e GetDocumentType(string filePath)
        {
            // Chooses the type from the extension, ignoring case: "box.sldasm" gives
            // swDocASSEMBLY, and "notes.txt" or a path with no extension gives swDocNONE. A null
            // path makes GetExtension return null, so the comparison throws.
            if (Path.GetExtension(filePath).Equals(".SLDASM", StringComparison.OrdinalIgnoreCase)) return swDocumentTypes_e.swDocASSEMBLY;
            if (Path.GetExtension(filePath).Equals(".SLDPRT", StringComparison.OrdinalIgnoreCase)) return swDocumentTypes_e.swDocPART;
            if (Path.GetExtension(filePath).Equals(".SLDDRW", StringComparison.OrdinalIgnoreCase)) return swDocumentTypes_e.swDocDRAWING;
            return swDocumentTypes_e.swDocNONE;
        }

        /// パート、アセンブリ、図面を開く
        ///<param name="filePath">開くファイルのパス</param>
        public static ModelDoc2 OpenDocument(string filePath)
        {
            // Passes an empty configuration name, leaving the choice of configuration to OpenDoc6.
            return OpenDocument(filePath, string.Empty);
        }

        /// <param name="filePath">FullPath</param>
        /// <param name="configName">対象パートのコンフィグレーション名</param>
        public static ModelDoc2 OpenDocument(string filePath, string configName)
        {
            // OpenDoc6 writes its error and warning codes into these, but they are discarded. A
            // failed open shows up to the caller only as a null return. The Silent option keeps
            // SolidWorks from showing dialogs while opening.
            int errors = 0;
            int warnings = 0;
            return GetApp().OpenDoc6(filePath, (int)GetDocumentType(filePath), (int)swOpenDocOptions_e.swOpenDocOptions_Silent, configName, ref errors, ref warnings);
        }

        /// <param name="filePath">FullPath</param>
        /// <param name="visible">visible status</param>
        public static ModelDoc2 OpenDocument(string filePath, bool visible)
        {
            return OpenDocument(filePath, visible, string.Empty);
        }

        /// <param name="filePath">FullPath</param>
        /// <param name="configName">対象モデルのコンフィグレーション名</param>
        /// <param name="visible">visible status</param>
        public static ModelDoc2 OpenDocument(string filePath, bool visible, string configName)
        {
            // To open hidden, visibility is switched off for documents of this file's type just
            // for the duration of the open.
            try {
                if (!visible) {
                    GetApp().DocumentVisible(false, (int)GetDocumentType(filePath));
                }
                return OpenDocument(filePath, configName);
            } finally {
                // Runs even if opening throws, so documents of this type are not left hidden for
                // later opens. Visibility is always set back to true, whatever it was before.
                if (!visible) {
                    GetApp().DocumentVisible(true, (int)GetDocumentType(filePath));
                }
            }
        }

        /// <summary>
        /// 開いているモデルをファイルパスから閉じる
        /// </summary>
        /// <param name="filePath"></param>
        public static void QuitModelDoc(string filePath)
        {
            // Uses SldApp rather than GetApp, so it fails unless SldApp was already set. Only the
            // file name is passed, e.g. "C:\\w\\b.SLDPRT" becomes "b.SLDPRT".
            SldApp.QuitDoc(Path.GetFileName(filePath));
        }

        /// <summary>
        /// コンポーネントの評価された位置情報を取得
        /// </summary>
        /// <param name="sldComp"></param>
        public static double[] GetComponentOrigin(Component2 sldComp)
        {
            // A component transform's array holds the rotation in elements 0 to 8 and the
            // translation x, y, z in metres in elements 9 to 11.
            double[] curTransArray =
                (double[])sldComp.Transform2.ArrayData;

            // Copies only the translation part, so the result is the component origin in the
            // parent's coordinates.
            return new double[]
            {
                curTransArray[9],
                curTransArray[10],
                curTransArray[11],
            };
        }

        /// <summary>
        /// コンポーネントを移動させる
        /// </summary>
        /// <param name="sldComp">移動対象となるSolidworks Component</param>
        /// <param name="x">X軸[m]</param>
        /// <param name="y">Y軸[m]</param>
        /// <param name="z">Z軸[m]</param>
        public static void MoveComponent(Component2 sldComp, double x = Double.NaN, double y = Double.NaN, double z = Double.NaN)
        {
            // NaN is the default for each axis and means "leave this axis as is". Other elements
            // of the array, including rotation, are reused unchanged.
            MathUtility sldMathUtil = (MathUtility)GetApp().GetMathUtility();
            double[] curTransArray = (double[])sldComp.Transform2.ArrayData;

            // An axis counts as changed only if it differs by at least 1e-6 m. For example, a
            // current x of 0.1 and a requested 0.1000005 differ by 5e-7, so x is left alone.
            bool isEqualX = double.IsNaN(x) || CompareMeter(curTransArray[9], x);
            bool isEqualY = double.IsNaN(y) || CompareMeter(curTransArray[10], y);
            bool isEqualZ = double.IsNaN(z) || CompareMeter(curTransArray[11], z);

            if (!isEqualX) {
                curTransArray[9] = x;
            }

            if (!isEqualY) {
                curTransArray[10] = y;
            }

            if (!isEqualZ) {
                curTransArray[11] = z;
            }

            // A new transform is built and assigned only when at least one axis changed. With a
            // current translation of (0.1, 0, 0) and a call passing only y = 0.05, index 10
            // becomes 0.05 and the component is moved.
            if (!isEqualX || !isEqualY || !isEqualZ)
            {
                sldComp.Transform2 = (MathTransform)(sldMathUtil.CreateTransform(curTransArray));
            }
        }

        #endregion   Interface Function

        #region Utility Function

        /// <summary>
        /// 二つのメートル数を比較して等しければtrue
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public static bool CompareMeter(double first, double second)
        {
            // Equality is judged on the difference, so the same tolerance applies to every
            // comparison in this class.
            return EquateMeter(first - second);
        }

        /// <summary>
        /// メートル数の配列を比較して等しければtrue
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public static bool CompareMeter(double[] first, double[] second)
        {
            var length = first.Length;
            // Differing lengths give false, and so do two empty arrays, which are never counted as
            // equal. A null array throws.
            if (length != second.Length || length.Equals(0))
                return false;

            for (var i = 0; i < length; i++)
            {
                // Stops at the first element pair outside the tolerance.
                if (!CompareMeter(first[i], second[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 差分のメートル距離が極小値未満であれば等値と判断（０．０００００１未満）
        /// </summary>
        /// <param name="difference"></param>
        public static bool EquateMeter(double difference)
        {
            // The tolerance is one micrometre and the test is strict, so a difference of exactly
            // 0.000001 counts as unequal.
            return Math.Abs(difference) < 0.000001d;
        }

        #endregion   Utility Function

        #region Equation

        /// <summary>
        /// ドキュメントが数式を保持しているかどうかの判断
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <returns></returns>
        public static bool EquationExists(ModelDoc2 sldMDoc)
        {
            // A null document, a null equation manager or a count of zero all give false.
            if (sldMDoc != null)
            {
                var sldEqu = (EquationMgr)sldMDoc.GetEquationMgr();
                if (sldEqu != null && sldEqu.GetCount() > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// ドキュメントの数式全ての名前と値を取得する
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAllEquationString(ModelDoc2 sldMDoc)
        {
            // Each equation is normalised to name=value before splitting. For the text "A" = "B",
            // the outer quotes are stripped to give A" = "B, and the regex then gives A=B.
            var dicEquations = new Dictionary<string, string>();
            var sldEqu = (EquationMgr)sldMDoc.GetEquationMgr();
            var totalCount = sldEqu.GetCount();
            for (var i = 0; i < totalCount; i++)
            {
                var currentEqu = sldEqu.get_Equation(i);
                if (currentEqu.StartsWith("\""))
                    currentEqu = currentEqu.Substring(1);

                if (currentEqu.EndsWith("\""))
                    currentEqu = currentEqu.Substring(0, currentEqu.Length - 1);

                // Collapses an optional quote, spaces, '=', spaces and an optional quote into a
                // bare '='. This removes the quotes that sit next to the equals sign.
                currentEqu = Regex.Replace(currentEqu, "\"? *= *\"?", "=");
                var indexFlag = currentEqu.IndexOf('=');
                if (indexFlag >= 0)
                {
                    // The split is at the first '=', so any further '=' stays in the value. The
                    // value kept is text, not an evaluated number.
                    var equName = currentEqu.Substring(0, indexFlag).Trim();
                    // If a name appears more than once, only its first equation is kept.
                    if (!dicEquations.ContainsKey(equName))
                        dicEquations.Add(equName, currentEqu.Substring(indexFlag + 1).Trim());
                }
            }
            return dicEquations;
        }

        /// <summary>
        /// ドキュメントの数式全ての名前と値を取得する
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <returns></returns>
        public static Dictionary<string, double> GetAllEquationValues(ModelDoc2 sldMDoc)
        {
            var dicEquations = new Dictionary<string, double>();
            var sldEqu = (EquationMgr)sldMDoc.GetEquationMgr();

            // Sets automatic solve order, evaluates every equation and rebuilds before reading, so
            // the numbers reflect the current model. Calling this therefore changes and rebuilds
            // the document.
            sldEqu.AutomaticSolveOrder = true;
            sldEqu.EvaluateAll();
            sldMDoc.EditRebuild3();

            var totalCount = sldEqu.GetCount();
            for (var i = 0; i < totalCount; i++)
            {
                // The name is parsed more simply than in GetAllEquationString: every quote is
                // removed, then the text is split at the first '='.
                var currentEqu = sldEqu.get_Equation(i).Replace("\"", string.Empty);
                var indexFlag = currentEqu.IndexOf('=');
                if (indexFlag >= 0) {
                    var equName = currentEqu.Substring(0, indexFlag).Trim();
                    // Stores the evaluated numeric value at index i, not the text after '='.
                    // Duplicate names keep the first.
                    if (!dicEquations.ContainsKey(equName))
                        dicEquations.Add(equName, sldEqu[i]);
                }
            }
            return dicEquations;
        }

        /// <summary>
        /// ドキュメントに含まれる数式の参照変数から＠集合子を除去する
        /// </summary>
        /// <param name="dicEquations"></param>
        /// <returns></returns>
        public static Dictionary<string, double> RejectEquationAtMarks(Dictionary<string, double> dicEquations)
        {
            // Builds a new dictionary and leaves the input unchanged. A name such as "D1@Sketch1"
            // is dropped and "Width" is kept.
            var value = new Dictionary<string, double>();
            foreach (var eqName in dicEquations)
            {
                if (!eqName.Key.Contains('@'))
                    value.Add(eqName.Key, eqName.Value);
            }
            return value;
        }

        /// <summary>
        /// ドキュメントに含まれる数式を全てクリアする
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <returns></returns>
        public static int ClearEquations(ModelDoc2 sldMDoc)
        {
            if (sldMDoc == null)
                return 0;

            // The count is read before deleting anything and returned, so the caller learns how
            // many equations were removed.
            var numberOfEquations = sldMDoc.GetEquationMgr().GetCount();

            // Always removes index 0 and re-reads the count, because each deletion shifts the
            // remaining equations down one place.
            while (sldMDoc.GetEquationMgr().GetCount() > 0)
            {
                // The equation at index 0 is suppressed in all configurations before it is
                // deleted.
                sldMDoc.GetEquationMgr().ChangeSuppressionForAllConfigurations(0, true);
                sldMDoc.GetEquationMgr().Delete(0);
            }
            return numberOfEquations;
        }

        /// <summary>
        /// ドキュメントの数式から、指定した名称のものを削除する
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <param name="name"></param>
        public static bool DeleteEquation(ModelDoc2 sldMDoc, string name)
        {
            if (sldMDoc == null)
                return false;

            var sldEqu = (EquationMgr)sldMDoc.GetEquationMgr();
            var totalCount = sldEqu.GetCount();

            // An empty list returns false without scanning.
            if (totalCount.Equals(0))
                return false;

            // Uses the same name=value normalisation as GetAllEquationString. The match against
            // name is exact and case-sensitive.
            for (var i = 0; i < totalCount; i++)
            {
                var currentEqu = sldEqu.get_Equation(i);
                if (currentEqu.StartsWith("\""))
                    currentEqu = currentEqu.Substring(1);

                if (currentEqu.EndsWith("\""))
                    currentEqu = currentEqu.Substring(0, currentEqu.Length - 1);

                currentEqu = Regex.Replace(currentEqu, "\"? *= *\"?", "=");

                var indexFlag = currentEqu.IndexOf('=');
                if (indexFlag >= 0)
                {
                    if (currentEqu.Substring(0, indexFlag).Trim().Equals(name))
                    {
                        // Only the first equation with a matching name is deleted; the loop stops
                        // there, so shifted indices are never revisited.
                        sldEqu.Delete(i);
                        break;
                    }
                }
            }

            // Success is judged by whether the count changed, not by the result of Delete. An
            // unmatched name therefore returns false.
            if (totalCount.Equals(sldEqu.GetCount()))
                return false;

            return true;
        }

        /// <summary>
        /// ドキュメントの数式の値をセットし更新の結果の有無を返す（数式のみ）
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="updateOnly"></param>
        public static bool SetEquationValue(ModelDoc2 sldMDoc, string name, double value, bool updateOnly)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // value.ToString() formats the number with the current culture before it is written
            // into the equation text.
            values.Add(name, value.ToString());

            return SetEquationString(sldMDoc, values, updateOnly);
        }

        /// <summary>
        /// ドキュメントの数式の値をセットし更新の結果の有無を返す（数式のみ）
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <param name="value"></param>
        /// <param name="updateOnly"></param>
        public static bool SetEquationValue(ModelDoc2 sldMDoc, Dictionary<string, double> value, bool updateOnly)
        {
            // Converts every number to text the same way and sends them all in one
            // SetEquationString call.
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (var item in value) {
                values.Add(item.Key, item.Value.ToString());
            }

            return SetEquationString(sldMDoc, values, updateOnly);
        }

        /// <summary>
        /// ドキュメントの数式の値をセットし更新の結果の有無を返す（数式のみ）
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="comment"></param>
        /// <param name="updateOnly"></param>
        public static bool SetEquationValue(ModelDoc2 sldMDoc, string name, double value, string comment, bool updateOnly)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // The comment must not be null. An empty comment stores just the value; otherwise, for
            // example, 25 and "width" give "25 'width".
            if (comment.Length.Equals(0)) {
                values.Add(name, value.ToString());
            } else {
                values.Add(name, string.Format("{0} '{1}", value, comment));
            }

            return SetEquationString(sldMDoc, values, updateOnly);
        }

        /// <summary>
        /// ドキュメントの数式の値をセットし更新の結果の有無を返す（数式ならびに変数）
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <param name="value"></param>
        /// <param name="updateOnly"></param>
        public static bool SetEquationString(ModelDoc2 sldMDoc, Dictionary<string, string> value, bool updateOnly)
        {
            // result becomes true only when an equation is actually added or rewritten, and it is
            // also the return value.
            bool result = false;
            if (sldMDoc == null)
                return false;

            // Existing names are matched exactly against the incoming keys to sort each entry into
            // add or edit.
            var existsValues = GetAllEquationString(sldMDoc).Keys.ToList();
            Dictionary<string, string> tmpAdd = new Dictionary<string, string>();
            Dictionary<string, string> tmpEdit = new Dictionary<string, string>();
            foreach (var eqName in value)
            {
                if (existsValues.Contains(eqName.Key))
                {
                    tmpEdit.Add(eqName.Key, eqName.Value);
                }
                else
                {
                    tmpAdd.Add(eqName.Key, eqName.Value);
                }
            }

            // With updateOnly, names not already in the document are dropped, so only existing
            // equations can change.
            if (updateOnly)
                tmpAdd.Clear();

            var sldEqu = (EquationMgr)sldMDoc.GetEquationMgr();
            foreach (KeyValuePair<string, string> item in tmpAdd)
            {
                // コメント有りの値は片側の ' が検索に引っかかりジャッジされないため、コメントの部分は""が必要ない
                var newEquation = string.Format("\"{0}\" = "+ (item.Value.IndexOf("'") >= 0 ? "{1}" : "\"{1}\"") , item.Key, item.Value);
                // Index -1 appends the new equation after the existing ones.
                sldEqu.Add2(-1, newEquation, true);
                result = true;
            }

            // The count is read after the additions, so the scan also passes over the new
            // equations. Their names are not in tmpEdit, so they are not touched again.
            var totalCount = sldEqu.GetCount();
            if (tmpEdit.Count > 0)
            {
                for (int i = 0; i < totalCount; ++i)
                {
                    var currentEquation = sldEqu.get_Equation(i);
                    // 数式からダブルクォートを削除
                    if (currentEquation.StartsWith("\""))
                        currentEquation = currentEquation.Substring(1);

                    if (currentEquation.EndsWith("\""))
                        currentEquation = currentEquation.Substring(0, currentEquation.Length - 1);

                    currentEquation = Regex.Replace(currentEquation, "\"? *= *\"?", "=");

                    // = 以降は式または値
                    int indexFlag = currentEquation.IndexOf('=');
                    if (indexFlag >= 0)
                    {
                        var name = currentEquation.Substring(0, indexFlag).Trim();
                        if (tmpEdit.ContainsKey(name))
                        {
                            // By default the document's existing comment is kept. It is the text
                            // after the first apostrophe in the normalised equation.
                            var comment = currentEquation.Contains("'") ? currentEquation.Substring(currentEquation.IndexOf("'") + 1) : string.Empty;
                            // コメント有りの値の場合、値の部分からコメントを取得し、
                            // コメントアウトしたテキストに更新を促すための値の部分からコメントを削除
                            if (tmpEdit[name].Contains("'")) {
                                // A new value with its own comment replaces the stored one, and
                                // the value is cut back to the part before the apostrophe.
                                comment = tmpEdit[name].Substring(tmpEdit[name].IndexOf("'") + 1);
                                tmpEdit[name] = tmpEdit[name].Substring(0, tmpEdit[name].IndexOf("'")).Trim();
                            }

                            // Old and new values are compared in the same normalised form, so
                            // unchanged equations are not rewritten. For example, an existing "W"
                            // = 10 'n normalises to W=10 'n, so oldValue is "10 'n". A new value
                            // "10" is rebuilt as "10 'n", the two match, and nothing is written.
                            var oldValue = currentEquation.Substring(currentEquation.IndexOf("=") + 1);
                            var newValue = tmpEdit[name];
                            if (comment.Length > 0) {
                                newValue = string.Format("{0} '{1}", tmpEdit[name], comment);
                            }

                            if (oldValue != newValue) {
                                if (comment.Length.Equals(0)) {
                                    // Without a comment, both the name and the value are written
                                    // in quotes.
                                    sldEqu.set_Equation(i, string.Format("\"{0}\" = \"{1}\"", name, tmpEdit[name]));
                                } else {
                                    // With a comment, the value stays unquoted and the comment
                                    // follows the apostrophe.
                                    sldEqu.set_Equation(i, string.Format("\"{0}\" = {1} '{2}", name, tmpEdit[name], comment));
                                }
                                result = true;
                            }
                        }
                    }
                }
            }

            // 真の場合はドキュメントに変化があったため、ドキュメントを保存
            if (result && !sldMDoc.GetSaveFlag())
            {
                // Only marks the document as modified; nothing here writes it to disk.
                sldMDoc.SetSaveFlag();
            }

            return result;
        }

        #endregion Equation

        /// <summary>
        /// 境界ボックスの各座標に、指定したトランスフォームのリストに含まれるトランスフォームを
        /// 順に適用し、座標移転した境界ボックスを返す
        /// </summary>
        /// <param name="box"></param>
        /// <param name="sldTransforms"></param>
        /// <returns></returns>
        public static double[] GetTransformedBox(double[] box, params MathTransform[] sldTransforms)
        {
            // box holds min x, y, z and then max x, y, z. Each of those two corners is passed
            // through every transform in the order given; with no transforms, the corners are
            // unchanged.
            MathUtility sldMathUtility = (MathUtility)SwUtil.GetApp().GetMathUtility();
            MathPoint sldMpMin = (MathPoint)sldMathUtility.CreatePoint(new double[] { box[0], box[1], box[2] });
            foreach (MathTransform sldMatrix in sldTransforms)
            {
                sldMpMin = (MathPoint)sldMpMin.MultiplyTransform(sldMatrix);
            }
            double[] arrayOfminPoints = (double[])sldMpMin.ArrayData;
            MathPoint sldMpMax = (MathPoint)sldMathUtility.CreatePoint(new double[] { box[3], box[4], box[5] });
            foreach (MathTransform sldMatrix in sldTransforms)
            {
                sldMpMax = (MathPoint)sldMpMax.MultiplyTransform(sldMatrix);
            }
            double[] arrayOfmaxPoints = (double[])sldMpMax.ArrayData;
            // Min and max are re-taken on each axis because a transform can swap them. For
            // example, a mirror in x maps min x 0 to 0 and max x 0.2 to -0.2, so the result runs
            // from -0.2 to 0.
            List<double> x = new List<double> {arrayOfminPoints[0], arrayOfmaxPoints[0]};
            List<double> y = new List<double> {arrayOfminPoints[1], arrayOfmaxPoints[1]};
            List<double> z = new List<double> {arrayOfminPoints[2], arrayOfmaxPoints[2]};
            return new double[] {
                x.Min(), y.Min(), z.Min(),
                x.Max(), y.Max(), z.Max()
            };
        }

        #region Drawing

        /// <summary>
        /// Nested only to group the FormPosition enum.
        /// </summary>
        public static class Processing
        {
            /// <summary>
            /// No values are assigned, so the members run from CenterScreen = 0 to LeftBottom = 4
            /// in order. Reordering them changes the stored numbers.
            /// </summary>
            public enum FormPosition : int
            {
                CenterScreen,
                RightTop,
                RightBottom,
                LeftTop,
                LeftBottom
            }
        }

        /// <summary>
        /// シートから、シート上に配置されたビューを返す
        /// 図面ドキュメントのサポートされているView(ドキュメントファイルから参照されているView)
        /// </summary>
        /// <param name="sldDraw"></param>
        /// <param name="sldSheet"></param>
        public static SolidWorks.Interop.sldworks.View GetSheetView(DrawingDoc sldDraw, Sheet sldSheet)
        {
            // GetViews returns one array per sheet, and each inner array is cast to views with
            // CastArray.
            foreach (var viewObject in (object[])sldDraw.GetViews())
            {
                foreach (var view in CastArray<SolidWorks.Interop.sldworks.View>(viewObject))
                {
                    // The match is the view whose name equals the sheet name, ignoring case. Null
                    // is returned if no view matches.
                    if (view.Name.Equals(sldSheet.GetName(), System.StringComparison.OrdinalIgnoreCase)) return view;
                }
            }
            return null;
        }

        #endregion

        #region CustomPropertyManager
        /// <summary>
        /// カスタムプロパティーがあるかどうかの判定
        /// </summary>
        /// <param name="sldModel"></param>
        /// <param name="configName"></param>
        public static bool ExistCustomProperty(ModelDoc2 sldModel, string propertyName, string configName = "")
        {
            // An empty configuration name, the default, selects the document-level properties
            // rather than those of a configuration.
            var customPropMgr = (CustomPropertyManager)sldModel.Extension.CustomPropertyManager[configName];
            if (customPropMgr.Count == 0)
                return false;

            // A manager with no properties returns false before GetNames is called. Names are
            // compared ignoring case.
            return Array.Exists((string[])customPropMgr.GetNames(), n => n.Equals(propertyName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// カスタムプロパティーを取得するメソッド
        /// 評価による値が取得可能
        /// </summary>
        /// <param name="sldModel"></param>
        public static string GetCustomPropertyValue(ModelDoc2 sldModel, string propertyName, string configName = "")
        {
            var sldCusPropMgr = (CustomPropertyManager)sldModel.Extension.CustomPropertyManager[configName];
            string val, resolved;
            bool valOut;
            // Called with false for its second argument. The outputs are the stored text, the
            // resolved text and a flag.
            sldCusPropMgr.Get5(propertyName, false, out val, out resolved, out valOut);

            // 値は２種類あり、解決済みか
            if (!valOut)
                return val;

            return resolved;
        }

        /// <summary>
        /// 引数のドキュメントの配下（コンフィグ）のカスタムプロパティーの結果を辞書型で返す
        /// </summary>
        public static Dictionary<string, string> GetCustomPropertyAll(ModelDoc2 sldModel, string configName = "")
        {
            var dicCustomProperty = new Dictionary<string, string>();

            if (sldModel == null)
                return dicCustomProperty;
                
            var sldCusPropMgr = (CustomPropertyManager)sldModel.Extension.CustomPropertyManager[configName];
            if (sldCusPropMgr != null && sldCusPropMgr.Count > 0)
            {
                foreach (string item in (object[])sldCusPropMgr.GetNames())
                {
                    string resolvedValue, val1;
                    bool wasAlreadyResolved;
                    sldCusPropMgr.Get5(item, false, out val1, out resolvedValue, out wasAlreadyResolved);
                    // Stores the raw stored text (val1), not the resolved value that
                    // GetCustomPropertyValue can return.
                    dicCustomProperty.Add(item, val1);
                }
            }
            return dicCustomProperty;
        }

        /// <summary>
        /// カスタムプロパティーの値を更新する 
        /// </summary>
        /// <param name="sldMDoc"></param>
        /// <param name="value"></param>
        public static void SetCustomPropertyValue(ModelDoc2 sldMDoc, string propertyName, string value, string configName = "")
        {
            var sldCusPropMgr = (CustomPropertyManager)sldMDoc.Extension.CustomPropertyManager[configName];
            // A null name list is treated as empty, so the property is then added.
            var propNames = (string[])sldCusPropMgr.GetNames();

            if (propNames == null)
                propNames = new string[] { };

            // An existing name, matched ignoring case, is overwritten with Set2, and the method
            // returns there.
            if (Array.Exists(propNames, n => n.Equals(propertyName, System.StringComparison.OrdinalIgnoreCase)))
            {
                sldCusPropMgr.Set2(propertyName, value);
                return;
            }

            // Otherwise a new property is created with type code 30.
            sldCusPropMgr.Add2(propertyName, 30, value);
        }

        #endregion CustomPropertyManager
    }

    /// <summary>
    /// Holds one process-wide boolean. Being static, it is shared by every caller without
    /// synchronisation.
    /// </summary>
    public static class Cls_Execution
    {
        public static bool isExec { get; set; }
    }
}
