/*
 * Validates and converts user-entered values for code that drives SolidWorks. Names are checked
 * against per-kind length limits and banned characters. Numbers and dates are parsed, numbers are
 * range-checked, and lengths and angles are converted between unit systems. The checks and
 * conversions that take numeric text parse it through IsNumeric. InputCheckNumeric with a nonzero
 * UnitFlg, and NumDataConvert, then read the active document's unit settings and convert lengths
 * to meters and angles to radians. DataConvertLengthForStr and DataConvertAngleForStr try a plain
 * number first, fall back to the feet-inch or degree-minute parsers, and hand the result to
 * DataConvertLength or DataConvertAngle; the class keeps no state.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;


namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 入力データ（TCT）チェック用クラス
    /// </summary>
    public static class InputCheck
    {
        /// <summary>
        /// チェック文字列タイプ
        /// </summary>
        public enum CheckTextType
        {
            /// <summary>ファイル名</summary>
            File = 0,
            /// <summary>フォルダ名</summary>
            Folder = 1,
            /// <summary>フィーチャー名</summary>
            Feature = 2,
            /// <summary>コンフィグレーション名</summary>
            Configuration = 3,
            /// <summary>寸法タグ名</summary>
            Dimension = 4,
            /// <summary>プロパティ名</summary>
            Property = 5,
            /// <summary>チェック無し</summary>
            None = 6,
        }

        /// <summary>
        /// チェック数値タイプ
        /// </summary>
        public enum CheckNumericType
        {
            /// <summary>点</summary>
            Point = 0,
            /// <summary>寸法</summary>
            Dimension = 1,
            /// <summary>半径</summary>
            Radius = 2,
            /// <summary>角度</summary>
            Angle = 3,
            /// <summary>チェック無し</summary>
            None = 4,
        }

        /// <summary>
        /// 数値変換指数
        /// </summary>
        public const double INDEX_MTOF = 3.28089; //メートルをフィート
        /// <summary>
        /// Going out through INDEX_MTOI and back through INDEX_ITOM does not return exactly to the
        /// start: 1 m gives 39.37007 in, and 39.37007 × 0.0254 = 0.99999978 m.
        /// </summary>
        public const double INDEX_MTOI = 39.37007; //メートルをインチ
        public const double INDEX_FTOM = 0.304794; //フィートをメートル
        public const double INDEX_ITOM = 0.0254; //インチをメートル
        /// <summary>
        /// INDEX_FTOI is exact; DataConvertLength and FeetInchToInch use it to turn feet into
        /// inches, so 5 ft gives 60 in.
        /// </summary>
        public const double INDEX_FTOI = 12.0; //フィートをインチ


        /// <summary>
        /// 文字列が数値型であることをチェック
        /// </summary>
        /// <param name="InputData">入力データ</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool IsNumeric(string InputData)
        {
            // Succeeds only for a non-empty string that Double.TryParse accepts with
            // NumberStyles.Any and invariant formatting. That allows surrounding whitespace, an
            // exponent, a leading or trailing sign, parentheses for negatives and group commas, so
            // "1,250" parses as 1250, "(5)" as -5 and "1,5" as 15. A null string throws at the
            // Length check.
            bool isNum;
            //入力データチェック
            if (InputData.Length > 0 && InputData != "")
            {
                double retNum;
                isNum = Double.TryParse(InputData, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
                if (isNum)
                {
                    isNum = true;
                }
                else
                {
                    isNum = false;
                }
            }
            else
            {
                isNum = false;
            }
            return isNum;
        }

        /// <summary>
        /// 文字列が数値型であることをチェック
        /// </summary>
        /// <param name="InputData">入力データ</param>
        /// <param name="outVal">変換データ</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool IsNumeric(string InputData, out double outVal)
        {
            // -1 only marks failure, but "-1" itself parses to -1, so callers must test the
            // returned bool rather than outVal.
            outVal = -1;
            bool isNum;
            //入力データチェック
            if (InputData.Length > 0 && InputData != "")
            {
                double retNum;
                isNum = Double.TryParse(InputData, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
                if (isNum)
                {
                    isNum = true;
                    outVal = retNum;
                }
                else
                {
                    isNum = false;
                }
            }
            else
            {
                isNum = false;
            }
            return isNum;
        }

        /// <summary>
        /// 文字列が日付時刻型であるかどうかをチェックする
        /// </summary>
        /// <param name="InputData">入力データ</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool IsDateTime(string InputData)
        {
            // Unlike IsNumeric, this parse follows the current thread culture, so the same text
            // can pass under one machine's regional settings and fail under another's.
            bool isDate;
            //入力データチェック
            if (InputData.Length > 0 && InputData != "")
            {
                DateTime retDate;
                isDate = DateTime.TryParse(InputData, out retDate);
                if (isDate)
                {
                    isDate = true;
                }
                else
                {
                    isDate = false;
                }
            }
            else
            {
                isDate = false;
            }
            return isDate;
        }

        /// <summary>
        /// 文字列が日付時刻型かをチェックする
        /// </summary>
        /// <param name="InputData">入力データ</param>
        /// <param name="outVal">変換データ</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool IsDateTime(string InputData, out DateTime outVal)
        {
            // On failure outVal keeps this fixed placeholder; only the return value tells whether
            // parsing worked.
            outVal = new DateTime(1900, 1, 1, 0, 0, 0);
            bool isDate;
            //入力データチェック
            if (InputData.Length > 0 && InputData != "")
            {
                DateTime retDate;
                isDate = DateTime.TryParse(InputData, out retDate);
                if (isDate)
                {
                    isDate = true;
                    outVal = retDate;
                }
                else
                {
                    isDate = false;
                }
            }
            else
            {
                isDate = false;
            }
            return isDate;
        }

        /// <summary>
        /// 文字列が日付時刻型かを特定の書式でチェックする
        /// </summary>
        /// <param name="InputData">入力データ</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool IsDateTimeExact(string InputData)
        {
            bool isDate;
            DateTime retDate;
            // The culture-aware parse runs first. These three invariant exact formats are only a
            // fallback for compact digit-only forms such as yyyyMMdd or yyyyMMddHHmmss that the
            // general parse rejects. No parsed value is returned.
            string[] format = {"yyyyMMdd", "yyyyMMdd HHmmss", "yyyyMMddHHmmss"};
            //入力データチェック
            if (InputData.Length > 0 && InputData != "")
            {
                if (DateTime.TryParse(InputData, out retDate))
                {
                    isDate = true;
                }
                else if (DateTime.TryParseExact(InputData, format, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out retDate))
                {
                    isDate = true;
                }
                else
                {
                    isDate = false;
                }
            }
            else
            {
                isDate = false;
            }
            return isDate;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputData">入力文字列</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckText(CheckTextType CheckType, string InputData)
        {
            // Each case caps the length and, except for Property and None, rejects a set of banned
            // characters. The limit is 100 characters for File and Folder and 200 for Feature,
            // Configuration, Dimension and Property. Empty input is always false, None accepts any
            // non-empty text, and a value outside the enum falls to default and is rejected. A
            // null string throws at the Length check.
            bool isNum = true;
            char[] ckData = null;
            char[] sepecialData = null;
            string[] result = null;
            //入力データチェック
            if (InputData.Length > 0 && InputData != "")
            {
                switch (CheckType)
                {
                    case CheckTextType.File:
                        if (InputData.Length <= 100)
                        {
                            // '@' plus the characters Windows forbids in file names are banned,
                            // but '.' is allowed, so "part.sldprt" passes while "a/b" fails.
                            ckData = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = false;
                            }
                        }
                        else
                        {
                            isNum = false;
                        }
                        break;
                    case CheckTextType.Folder:
                        if (InputData.Length <= 100)
                        {
                            // Splits on ':', '\\' and the system's separator so a drive letter and
                            // path separators are allowed; each remaining segment is then checked,
                            // and '.' is banned inside segments.
                            sepecialData = new char[] { ':', '\\', System.IO.Path.DirectorySeparatorChar };
                            ckData = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };
                            // For "C:\Work\Sub" the split gives "C", "", "Work" and "Sub", and all
                            // pass. "C:\Work\v1.0" fails on the '.', and "C:/Work" fails because
                            // on Windows '/' is not a split character and is in the banned set.
                            result = InputData.Split(sepecialData);
                            for (int i = 0; i < result.Length; i++)
                            {
                                // Empty segments, which come from a leading separator or adjacent
                                // ones such as ":\", are skipped rather than rejected.
                                if (result[i] != "")
                                {
                                    int intEncountered = result[i].IndexOfAny(ckData);
                                    if (intEncountered >= 0)
                                    {
                                        isNum = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            isNum = false;
                        }
                        break;
                    case CheckTextType.Feature:
                        if (InputData.Length <= 200)
                        {
                            ckData = new char[] { '@' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = false;
                            }
                        }
                        else
                        {
                            isNum = false;
                        }
                        break;
                    case CheckTextType.Configuration:
                        if (InputData.Length <= 200)
                        {
                            // Configuration names also ban '/' and '$'. Dimension names below ban
                            // '@' and '$' but allow '/'.
                            ckData = new char[] { '@', '/', '$' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = false;
                            }
                        }
                        else
                        {
                            isNum = false;
                        }
                        break;
                    case CheckTextType.Dimension:
                        if (InputData.Length <= 200)
                        {
                            ckData = new char[] { '@', '$' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = false;
                            }
                        }
                        else
                        {
                            isNum = false;
                        }
                        break;
                    case CheckTextType.Property:
                        // Property names are checked for length only; any character is accepted.
                        if (InputData.Length <= 200)
                        {
                        }
                        else
                        {
                            isNum = false;
                        }
                        break;
                    case CheckTextType.None:
                        break;
                    // Reached only for a CheckTextType value cast from an integer outside the
                    // declared members.
                    default:
                        isNum = false;
                        break;
                }
            }
            else
            {
                isNum = false;
            }
            return isNum;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputData">入力文字列</param>
        /// <returns>0 = OK,1 = 長さエラー,2 = 文字エラー,3 = 空文字エラー</returns>
        public static int InputCheckText2(CheckTextType CheckType, string InputData)
        {
            // Applies the same per-kind limits as InputCheckText but reports why a value fails: 0
            // passes, 1 is over the length limit, 2 holds a banned character and 3 is empty. An
            // undefined CheckTextType also gives 3. Length is tested before characters, so an
            // over-long name that also has banned characters returns 1.
            int isNum = 0;
            char[] ckData = null;
            char[] sepecialData = null;
            string[] result = null;
            //入力データチェック
            if (InputData.Length > 0 && InputData != "")
            {
                switch (CheckType)
                {
                    case CheckTextType.File:
                        if (InputData.Length <= 100)
                        {
                            ckData = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = 2;
                            }
                        }
                        else
                        {
                            isNum = 1;
                        }
                        break;
                    case CheckTextType.Folder:
                        if (InputData.Length <= 100)
                        {
                            // Unlike InputCheckText, the split here uses only ':' and '\\', not
                            // Path.DirectorySeparatorChar; on Windows the two give the same
                            // result.
                            sepecialData = new char[] { ':', '\\' };
                            ckData = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };
                            result = InputData.Split(sepecialData);
                            for (int i = 0; i < result.Length; i++)
                            {
                                if (result[i] != "")
                                {
                                    int intEncountered = result[i].IndexOfAny(ckData);
                                    if (intEncountered >= 0)
                                    {
                                        isNum = 2;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            isNum = 1;
                        }
                        break;
                    case CheckTextType.Feature:
                        if (InputData.Length <= 200)
                        {
                            ckData = new char[] { '@' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = 2;
                            }
                        }
                        else
                        {
                            isNum = 1;
                        }
                        break;
                    case CheckTextType.Configuration:
                        if (InputData.Length <= 200)
                        {
                            ckData = new char[] { '@', '/', '$' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = 2;
                            }
                        }
                        else
                        {
                            isNum = 1;
                        }
                        break;
                    case CheckTextType.Dimension:
                        if (InputData.Length <= 200)
                        {
                            ckData = new char[] { '@', '$' };
                            int intEncountered = InputData.IndexOfAny(ckData);
                            if (intEncountered >= 0)
                            {
                                isNum = 2;
                            }
                        }
                        else
                        {
                            isNum = 1;
                        }
                        break;
                    case CheckTextType.Property:
                        if (InputData.Length <= 200)
                        {
                        }
                        else
                        {
                            isNum = 1;
                        }
                        break;
                    case CheckTextType.None:
                        break;
                    default:
                        isNum = 3;
                        break;
                }
            }
            else
            {
                isNum = 3;
            }
            return isNum;
        }

        /// <summary>
        /// ファイル名とフォルダ時を連結して特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputDataFile">ファイル名</param>
        /// <param name="InputDataFolder">フォルダ名</param>
        /// <returns>0 = OK,1 = 全角OVERエラー,2 = 文字エラー,3 = 空文字エラー</returns>
        public static int InputCheckText3(string InputDataFile, string InputDataFolder)
        {
            // Returns 3 when either string is empty, and 1 when their lengths together exceed 200,
            // before any character is examined. Otherwise the file name and each folder segment
            // are checked against the File and Folder banned sets, and 2 is returned if either
            // fails. A 120-character folder with an 81-character file gives 201 > 200, so the
            // result is 1 even if both pass the character checks.
            int isNum = 0;
            char[] ckData = null;
            char[] sepecialData = null;
            string[] result = null;
            //入力データチェック
            if (InputDataFile.Length > 0 && InputDataFile != "" && InputDataFolder.Length > 0 && InputDataFolder != "")
            {
                if (InputDataFile.Length + InputDataFolder.Length > 200)
                {
                    isNum = 1;
                    return isNum;
                }
                // A bad file name sets 2 but does not return. The folder loop still runs and can
                // only set 2 again, so the result is the same whichever part fails.
                ckData = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
                int intEncountered = InputDataFile.IndexOfAny(ckData);
                if (intEncountered >= 0)
                {
                    isNum = 2;
                }
                sepecialData = new char[] { ':', '\\' };
                ckData = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };
                result = InputDataFolder.Split(sepecialData);
                for (int i = 0; i < result.Length; i++)
                {
                    if (result[i] != "")
                    {
                        intEncountered = result[i].IndexOfAny(ckData);
                        if (intEncountered >= 0)
                        {
                            isNum = 2;
                            break;
                        }
                    }
                }
            }
            else
            {
                isNum = 3;
            }
            return isNum;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputData">入力データ</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckNumeric(CheckNumericType CheckType, double InputData)
        {
            // Ranges are exclusive at both ends and the value is used as given, with no unit
            // conversion. Point must lie strictly between -500 and 500, Dimension above 0 and
            // below 1000, Radius above 0 and below 500, and Angle strictly between -360 and 360. A
            // Dimension of 0 or 1000 fails while 999.9 passes, and None accepts any value.
            bool isNum = true;
            double dbl_InputData = 0.0;
            dbl_InputData = InputData;
            switch (CheckType)
            {
                case CheckNumericType.Point:
                    if (dbl_InputData <= -500.0 || dbl_InputData >= 500.0)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.Dimension:
                    if (dbl_InputData <= 0 || dbl_InputData >= 1000.0)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.Radius:
                    if (dbl_InputData <= 0 || dbl_InputData >= 500.0)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.Angle:
                    if (dbl_InputData <= -360 || dbl_InputData >= 360)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.None:
                    break;
                default:
                    isNum = false;
                    break;
            }
            return isNum;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputData">入力文字列</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckNumericForStr(CheckNumericType CheckType, string InputData)
        {
            // Returns false if IsNumeric rejects the text, then checks the raw number against
            // wider limits than the double overload uses for Point (±1000) and Dimension (below
            // 10000); Radius and Angle keep the same limits. No unit conversion is made, so "2500"
            // is a valid Dimension here but not in InputCheckNumeric(double).
            bool isNum = true;
            double doubleVal;
            double InputData_dbl = 0.0;

            if (!IsNumeric(InputData, out doubleVal))
            {
                return false;
            }

            InputData_dbl = doubleVal;
            switch (CheckType)
            {
                case CheckNumericType.Point:
                    if (InputData_dbl <= -1000.0 || InputData_dbl >= 1000.0)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.Dimension:
                    if (InputData_dbl <= 0 || InputData_dbl >= 10000.0)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.Radius:
                    if (InputData_dbl <= 0 || InputData_dbl >= 500.0)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.Angle:
                    if (InputData_dbl <= -360 || InputData_dbl >= 360)
                    {
                        isNum = false;
                    }
                    break;
                case CheckNumericType.None:
                    break;
                default:
                    isNum = false;
                    break;
            }
            return isNum;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputData">InputData(ref)(共通μm単位を追加しました)</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckNumeric(CheckNumericType CheckType, string InputData, int UnitFlg, SldWorks swApp, out double outVal)
        {
            // Parses the text, converts it from the model's units, range-checks the converted
            // value, and returns it in outVal: meters for lengths, radians for angles. The
            // defaults set here (MMGS, millimeters, degrees) are used as they stand when UnitFlg
            // is 0, and then swApp is never touched. With any other UnitFlg, the active document's
            // settings replace them.
            bool isNum = true;
            double doubleVal;
            double InputData_dbl = 0.0;
            int Unitsys = (int)swUnitSystem_e.swUnitSystem_MMGS;
            int Lengthunit = (int)swLengthUnit_e.swMM;
            int Angunit = (int)swAngleUnit_e.swDEGREES; //度に設定

            outVal = -1;
            //入力データチェック
            if (!IsNumeric(InputData, out doubleVal))
            {
                return false;
            }

            // ActiveDoc不定の場合もあるのでUnitFlg==0の場合モデル単位は処理しない
            if (UnitFlg != 0)
            {
                // With a nonzero UnitFlg and no active document, the result is forced to false.
                // The conversion below still runs with the default units, so outVal is filled even
                // though the call returns false.
                ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
                if ((swModel != null))
                {
                    Unitsys = swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitSystem);
                    // The linear unit is read only for a custom unit system. MKS, CGS, MMGS and
                    // IPS each imply one length unit, which the switch below handles directly.
                    if (Unitsys == (int)swUnitSystem_e.swUnitSystem_Custom)
                    {
                        Lengthunit = swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear);
                    }
                    Angunit = swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsAngular);
                    swModel = null;
                }
                else
                {
                    isNum = false;
                }
            }

            // 入力単位を取得
            if(CheckType == CheckNumericType.Angle) // 角度の場合は度単位に合わせる
            {
                // The range check works in degrees while outVal gets radians. With degrees, "90"
                // is checked as 90 and gives π/2 ≈ 1.5708 in outVal. With degrees-minutes the
                // number is read as minutes, so "90" becomes 1.5°. With radians, "3.14159" is
                // checked as about 180° and passed through unchanged.
                switch (Angunit)
                {
                    case (int)swAngleUnit_e.swDEGREES:
                        InputData_dbl = doubleVal;
                        outVal = Math.PI * (InputData_dbl / 180);
                        break;
                    case (int)swAngleUnit_e.swDEG_MIN:
                        InputData_dbl = (doubleVal / 60);
                        outVal = Math.PI * (InputData_dbl / 180);
                        break;
                    case (int)swAngleUnit_e.swDEG_MIN_SEC:
                        InputData_dbl = (doubleVal / 60 / 60);
                        outVal = Math.PI * (InputData_dbl / 180);
                        break;
                    case (int)swAngleUnit_e.swRADIANS:
                        InputData_dbl = 180 * (doubleVal / Math.PI);
                        outVal = doubleVal;
                        break;
                }
            }
            else
            {
                //入力単位をモデル単位へ変換
                switch (Unitsys)
                {
                    // Each length case scales to meters. With MMGS, "25" gives 25 × 10^-3 = 0.025
                    // m; with CGS, "25" gives 0.25 m; with IPS, "25" gives 25 × 0.0254 = 0.635 m.
                    case (int)swUnitSystem_e.swUnitSystem_MKS:
                        InputData_dbl = doubleVal;
                        break;
                    case (int)swUnitSystem_e.swUnitSystem_CGS:
                        InputData_dbl = doubleVal * (Math.Pow(10, -2));
                        break;
                    case (int)swUnitSystem_e.swUnitSystem_MMGS:
                        InputData_dbl = doubleVal * (Math.Pow(10, -3));
                        break;
                    case (int)swUnitSystem_e.swUnitSystem_IPS:
                        InputData_dbl = doubleVal * INDEX_ITOM;
                        break;
                    case (int)swUnitSystem_e.swUnitSystem_Custom:
                        // Custom systems scale by the chosen linear unit. Mils and micro-inches go
                        // through inches first, so 1000 mil × 0.0254 × 10^-3 = 0.0254 m, and the
                        // feet-and-inches unit scales the plain number as inches. An unlisted unit
                        // leaves the value at 0.
                        switch (Lengthunit)
                        {
                            case (int)swLengthUnit_e.swANGSTROM:
                                InputData_dbl = doubleVal * (Math.Pow(10, -10));
                                break;
                            case (int)swLengthUnit_e.swNANOMETER:
                                InputData_dbl = doubleVal * (Math.Pow(10, -9));
                                break;
                            case (int)swLengthUnit_e.swMICRON:
                                InputData_dbl = doubleVal * (Math.Pow(10, -6));
                                break;
                            case (int)swLengthUnit_e.swMM:
                                InputData_dbl = doubleVal * (Math.Pow(10, -3));
                                break;
                            case (int)swLengthUnit_e.swCM:
                                InputData_dbl = doubleVal * (Math.Pow(10, -2));
                                break;
                            case (int)swLengthUnit_e.swMETER:
                                InputData_dbl = doubleVal;
                                break;
                            case (int)swLengthUnit_e.swUIN:
                                InputData_dbl = (doubleVal * INDEX_ITOM) * (Math.Pow(10, -6));
                                break;
                            case (int)swLengthUnit_e.swMIL:
                                InputData_dbl = (doubleVal * INDEX_ITOM) * (Math.Pow(10, -3));
                                break;
                            case (int)swLengthUnit_e.swINCHES:
                                InputData_dbl = doubleVal * INDEX_ITOM;
                                break;
                            case (int)swLengthUnit_e.swFEET:
                                InputData_dbl = doubleVal * INDEX_FTOM;
                                break;
                            case (int)swLengthUnit_e.swFEETINCHES:
                                InputData_dbl = doubleVal * INDEX_ITOM;
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // outVal is set from the converted meters only on the length path; the angle path
                // above sets its own radians.
                outVal = InputData_dbl;
            }

            if (isNum)
            {
                // The limits apply to the converted value, so lengths are in meters here. A Point
                // must lie within ±500 m and a Dimension below 1000 m, both exclusive. An MMGS
                // entry of "0" fails Dimension because the value must exceed 0.
                switch (CheckType)
                {
                    case CheckNumericType.Point:
                        if (InputData_dbl <= -500 || InputData_dbl >= 500)
                        {
                            isNum = false;
                        }
                        break;
                    case CheckNumericType.Dimension:
                        if (InputData_dbl <= 0 || InputData_dbl >= 1000)
                        {
                            isNum = false;
                        }
                        break;
                    case CheckNumericType.Radius:
                        if (InputData_dbl <= 0 || InputData_dbl >= 500)
                        {
                            isNum = false;
                        }
                        break;
                    case CheckNumericType.Angle:
                        if (InputData_dbl <= -360 || InputData_dbl >= 360)
                        {
                            isNum = false;
                        }
                        break;
                    case CheckNumericType.None:
                        break;
                    default:
                        isNum = false;
                        break;
                }
            }
            return isNum;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputData">入力文字列</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckNumeric(CheckNumericType CheckType, string InputData, int UnitFlg, SldWorks swApp)
        {
            double doubleVal;
            // Same check with the converted value discarded; UnitFlg and swApp mean the same as in
            // the overload with outVal.
            return InputCheckNumeric(CheckType, InputData, UnitFlg, swApp, out doubleVal);
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック(線型寸法の単位がラジアンになっている問題を解決した)
        /// </summary>
        /// <param name="InputData">入力文字列</param>
        /// <param name="UnitType">単位系</param>
        /// <param name="LinearUnitType">長さ単位（ユーザー定義単位系の場合）</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckNumeric4LinearDimension(string InputData, int UnitType, int LinearUnitType)
        {
            // Converts to meters like InputCheckNumeric, but takes the unit system and custom
            // linear unit from the caller instead of the active document, so no SolidWorks object
            // is needed. The converted value must be above 0 and below 10000 m. With MMGS, "25"
            // gives 0.025 m and passes; an unlisted UnitType or LinearUnitType leaves the value at
            // 0, so the check fails.
            bool isNum = true;
            double doubleVal;
            double InputData_dbl = 0.0;

            //入力データチェック
            if (!IsNumeric(InputData, out doubleVal))
            {
                return false;
            }

            switch (UnitType)
            {
                case (int)swUnitSystem_e.swUnitSystem_MKS:
                    InputData_dbl = doubleVal;
                    break;
                case (int)swUnitSystem_e.swUnitSystem_CGS:
                    InputData_dbl = doubleVal * (Math.Pow(10, -2));
                    break;
                case (int)swUnitSystem_e.swUnitSystem_MMGS:
                    InputData_dbl = doubleVal * (Math.Pow(10, -3));
                    break;
                case (int)swUnitSystem_e.swUnitSystem_IPS:
                    InputData_dbl = doubleVal * INDEX_ITOM;
                    break;
                case (int)swUnitSystem_e.swUnitSystem_Custom:
                    switch (LinearUnitType)
                    {
                        case (int)swLengthUnit_e.swANGSTROM:
                            InputData_dbl = doubleVal * (Math.Pow(10, -10));
                            break;
                        case (int)swLengthUnit_e.swNANOMETER:
                            InputData_dbl = doubleVal * (Math.Pow(10, -9));
                            break;
                        case (int)swLengthUnit_e.swMICRON:
                            InputData_dbl = doubleVal * (Math.Pow(10, -6));
                            break;
                        case (int)swLengthUnit_e.swMM:
                            InputData_dbl = doubleVal * (Math.Pow(10, -3));
                            break;
                        case (int)swLengthUnit_e.swCM:
                            InputData_dbl = doubleVal * (Math.Pow(10, -2));
                            break;
                        case (int)swLengthUnit_e.swMETER:
                            InputData_dbl = doubleVal;
                            break;
                        case (int)swLengthUnit_e.swUIN:
                            InputData_dbl = (doubleVal * INDEX_ITOM) * (Math.Pow(10, -6));
                            break;
                        case (int)swLengthUnit_e.swMIL:
                            InputData_dbl = (doubleVal * INDEX_ITOM) * (Math.Pow(10, -3));
                            break;
                        case (int)swLengthUnit_e.swINCHES:
                            InputData_dbl = doubleVal * INDEX_ITOM;
                            break;
                        case (int)swLengthUnit_e.swFEET:
                            InputData_dbl = doubleVal * INDEX_FTOM;
                            break;
                        case (int)swLengthUnit_e.swFEETINCHES:
                            InputData_dbl = doubleVal * INDEX_ITOM;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            if (isNum)
            {
                if (InputData_dbl <= 0 || InputData_dbl >= 10000)
                {
                    isNum = false;
                }
            }
            return isNum;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック(角度単位がラジアンになっている問題を解決した)
        /// </summary>
        /// <param name="InputData">入力文字列</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckNumeric4AngularDimension(string InputData)
        {
            // Checks the number as given, with no unit conversion. It must be above 0 and below
            // 360, so "0", "-30" and "360" fail while "359.9" passes.
            bool isNum = true;
            double doubleVal;

            //入力データチェック
            if (!IsNumeric(InputData, out doubleVal))
            {
                return false;
            }
            if (doubleVal <= 0 || doubleVal >= 360)
            {
                isNum = false;
            }
            return isNum;
        }

        /// <summary>
        /// 特定の書式に沿っているかのチェック
        /// </summary>
        /// <param name="InputData">入力文字列</param>
        /// <returns>true = OK,false = NG</returns>
        public static bool InputCheckNumeric4IntegerDimension(string InputData)
        {
            // Accepts whole numbers from 2 up to 9999, and either test below can reject. "2" and
            // "2.0" pass, "1" fails the lower bound and "3.5" fails the whole-number test.
            // Exponent forms such as "1e3" also pass because IsNumeric accepts them.
            bool isNum = true;
            double doubleVal;
            //入力データチェック
            if (!IsNumeric(InputData, out doubleVal))
            {
                return false;
            }

            if (doubleVal < 2 || doubleVal >= 10000)
            {
                isNum = false;
            }
            if (doubleVal - Math.Floor(doubleVal) != 0)
            {
                isNum = false;
            }

            return isNum;
        }

        /// <summary>
        /// 適切な変換単位で値を取得する。
        /// </summary>
        /// <param name="InputData">値</param>
        /// <param name="DataType">値の型(角度，距離など)</param>
        /// <param name="swApp">SWのアプリケーションオブジェクト</param>
        /// <param name="outVal">単位ごとの変換値</param>
        /// <returns>取得の成否</returns>
        public static bool NumDataConvert(CheckNumericType DataType, string InputData, SldWorks swApp, out double outVal)
        {
            // Converts text like InputCheckNumeric with UnitFlg set, but does no range check:
            // lengths end in meters and angles in radians. The active document is always read, so
            // swApp must not be null. With no document open the result is false, yet outVal is
            // still filled using the millimeter and degree defaults.
            bool isNum = true;
            double doubleVal;
            double InputData_dbl = 0.0;
            int Unitsys = (int)swUnitSystem_e.swUnitSystem_MMGS;
            int Lengthunit = (int)swLengthUnit_e.swMM;
            int Angunit = (int)swAngleUnit_e.swDEGREES;

            outVal = -1;
            //入力データチェック
            if (!IsNumeric(InputData, out doubleVal))
            {
                return false;
            }

            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            if ((swModel != null))
            {
                Unitsys = swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitSystem);
                if (Unitsys == (int)swUnitSystem_e.swUnitSystem_Custom)
                {
                    Lengthunit = swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear);
                }
                Angunit = swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsAngular);
                swModel = null;
            }
            else
            {
                isNum = false;
            }

            // The angle path writes radians to outVal directly; the degrees held in InputData_dbl
            // are not returned.
            if (DataType == CheckNumericType.Angle) // 角度の場合
            {
                switch (Angunit)
                {
                    case (int)swAngleUnit_e.swDEGREES: 
                        InputData_dbl = doubleVal;
                        outVal = Math.PI * (InputData_dbl / 180);
                        break;
                    case (int)swAngleUnit_e.swDEG_MIN:
                        InputData_dbl = (doubleVal / 60);
                        outVal = Math.PI * (InputData_dbl / 180);
                        break;
                    case (int)swAngleUnit_e.swDEG_MIN_SEC:
                        InputData_dbl = (doubleVal / 60 / 60);
                        outVal = Math.PI * (InputData_dbl / 180);
                        break;
                    case (int)swAngleUnit_e.swRADIANS:
                        InputData_dbl = 180 * (doubleVal / Math.PI);
                        outVal = doubleVal;
                        break;
                }
            }
            else
            {
            //入力単位をモデル単位へ変換
            switch (Unitsys)
            {
                case (int)swUnitSystem_e.swUnitSystem_MKS:
                    InputData_dbl = doubleVal;
                    break;
                case (int)swUnitSystem_e.swUnitSystem_CGS:
                    InputData_dbl = doubleVal * (Math.Pow(10, -2));
                    break;
                case (int)swUnitSystem_e.swUnitSystem_MMGS:
                    InputData_dbl = doubleVal * (Math.Pow(10, -3));
                    break;
                case (int)swUnitSystem_e.swUnitSystem_IPS:
                    InputData_dbl = doubleVal * INDEX_ITOM;
                    break;
                case (int)swUnitSystem_e.swUnitSystem_Custom:
                    switch (Lengthunit)
                    {
                        case (int)swLengthUnit_e.swANGSTROM:
                            InputData_dbl = doubleVal * (Math.Pow(10, -10));
                            break;
                        case (int)swLengthUnit_e.swNANOMETER:
                            InputData_dbl = doubleVal * (Math.Pow(10, -9));
                            break;
                        case (int)swLengthUnit_e.swMICRON:
                            InputData_dbl = doubleVal * (Math.Pow(10, -6));
                            break;
                        case (int)swLengthUnit_e.swMM:
                            InputData_dbl = doubleVal * (Math.Pow(10, -3));
                            break;
                        case (int)swLengthUnit_e.swCM:
                            InputData_dbl = doubleVal * (Math.Pow(10, -2));
                            break;
                        case (int)swLengthUnit_e.swMETER:
                            InputData_dbl = doubleVal;
                            break;
                        case (int)swLengthUnit_e.swUIN:
                            InputData_dbl = (doubleVal * INDEX_ITOM) * (Math.Pow(10, -6));
                            break;
                        case (int)swLengthUnit_e.swMIL:
                            InputData_dbl = (doubleVal * INDEX_ITOM) * (Math.Pow(10, -3));
                            break;
                        case (int)swLengthUnit_e.swINCHES:
                            InputData_dbl = doubleVal * INDEX_ITOM;
                            break;
                        case (int)swLengthUnit_e.swFEET:
                            InputData_dbl = doubleVal * INDEX_FTOM;
                            break;
                        case (int)swLengthUnit_e.swFEETINCHES:
                            InputData_dbl = doubleVal * INDEX_ITOM;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // Reached only on the length path, so radians already placed in outVal for an angle
            // are not overwritten.
            outVal = InputData_dbl;
            }

            return isNum;
        }

        /// <summary>
        /// 長さの単位変換係数を求める
        /// </summary>
        /// <param name="InputType">元の単位タイプ</param>
        /// <param name="InputData">値</param>
        /// <param name="OutputType">変換後の単位タイプ</param>
        /// <param name="outVal">算出変換係数</param>
        /// <returns></returns>
        public static bool DataConvertLength(int InputType, double InputData, int OutputType, out double outVal)
        {
            // Converts a value between two length types numbered 1 to 11. A type outside that
            // range returns false with outVal -1; every other call returns true with the result.
            // Types 1 to 6 are metric, 7 is feet, and 8 to 11 are the inch family: 8 and 9 are
            // both handled as plain inches, and 10 and 11 as mils and micro-inches. Conversion
            // across families goes through meters or inches.
            bool isNum = true;
            double reVal;
            int PowVal = 0;
            // Each entry is the power of ten by which that unit is smaller than a meter, so the
            // exponent between two metric types is a difference of entries. Millimeters to meters
            // is 0 - 3 = -3, so 25 mm becomes 0.025 m.
            int[] LUnitIndex = new int[] { 0, 2, 3, 6, 9, 10 }; //Order:Meters,Centimeters,Millimeters,Microns,Nanometers,Angstroms 
            // Indexed by OutputType - 9 or InputType - 9, so type 10 maps to 10^3 (mil) and type
            // 11 to 10^6 (micro-inch); types 8 and 9 stay at plain inches.
            int[] FUnitIndex = new int[] { 0, 3, 6 }; //Order:Inches,MILs,Micro-inches

            outVal = -1;

            if ((InputType < 1 || InputType > 11) || (OutputType < 1 || OutputType > 11))
            {
                return false;
            }

            // Identical types return the value unchanged. 8 to 9 and 9 to 8 also come out
            // unchanged, through the inch-family branch.
            if (InputType == OutputType)
            {
                outVal = InputData;
                return isNum;
            }

            if (InputType >= 1 && InputType <= 6)
            {
                if (OutputType >= 1 && OutputType <= 6)
                {
                    // Metric to metric example: 1.5 m to micrometers (type 4) is 1.5 × 10^(6 - 0)
                    // = 1,500,000.
                    PowVal = LUnitIndex[OutputType - 1] - LUnitIndex[InputType - 1];
                    reVal = InputData * Math.Pow(10, PowVal);
                }
                else
                {
                    // Metric to a non-metric unit scales to meters first, then to feet or inches.
                    // 25 mm to type 10 gives 0.025 m, then × 39.37007 ≈ 0.98425 in, then × 10^3 ≈
                    // 984.25 mil.
                    PowVal = LUnitIndex[0] - LUnitIndex[InputType - 1];
                    reVal = InputData * Math.Pow(10, PowVal);
                    if (OutputType == 7)
                    {
                        reVal = reVal * INDEX_MTOF;
                    }
                    else
                    {
                        reVal = reVal * INDEX_MTOI;
                        if (OutputType == 10 || OutputType == 11)
                        {
                            PowVal = FUnitIndex[OutputType - 9] - FUnitIndex[0];
                            reVal = reVal * Math.Pow(10, PowVal);
                        }
                    }
                }
            }
            else
            {
                if (InputType == 7)
                {
                    if (OutputType >= 1 && OutputType <= 6)
                    {
                        // Feet to metric: 2 ft × 0.304794 = 0.609588 m, which becomes 609.588 for
                        // millimeters.
                        reVal = InputData * INDEX_FTOM;
                        PowVal = LUnitIndex[OutputType - 1] - LUnitIndex[0];
                        reVal = reVal * Math.Pow(10, PowVal);
                    }
                    else
                    {
                        // Feet to an inch-family unit multiplies by 12, then scales for mils or
                        // micro-inches, so 2 ft gives 24 in or 24000 mil.
                        reVal = InputData * INDEX_FTOI;
                        if (OutputType == 10 || OutputType == 11)
                        {
                            PowVal = FUnitIndex[OutputType - 9] - FUnitIndex[0];
                            reVal = reVal * Math.Pow(10, PowVal);
                        }
                    }
                }
                else
                {
                    // Types 8 to 11 come here; a mil or µin input is first scaled down to inches.
                    double inchVal = InputData / Math.Pow(10, FUnitIndex[Math.Max(InputType - 9, 0)]);
                    // 500 mil becomes 0.5 in through the scaling above, then 0.5 × 0.0254 = 0.0127
                    // m, which is 12.7 for millimeters.
                    if (OutputType >= 1 && OutputType <= 6)
                    {
                        reVal = inchVal * INDEX_ITOM;
                        PowVal = LUnitIndex[OutputType - 1] - LUnitIndex[0];
                        reVal = reVal * Math.Pow(10, PowVal);
                    }
                    else
                    {
                        if (OutputType == 7)
                        {
                            // Inches to feet divides by 12, so 30 in gives 2.5 ft.
                            reVal = inchVal / INDEX_FTOI;
                        }
                        else
                        {
                            // Inch-family to inch-family; the value in inches is scaled up only
                            // when the output is 10 or 11.
                            reVal = inchVal;
                            if (OutputType == 10 || OutputType == 11)
                            {
                                PowVal = FUnitIndex[OutputType - 9] - FUnitIndex[0];
                                reVal = reVal * Math.Pow(10, PowVal);
                            }
                        }
                    }
                }
            }
            outVal = reVal;

            return isNum;
        }

        /// <summary>
        /// 長さの単位変換係数を求める
        /// </summary>
        /// <param name="InputType">元の単位タイプ</param>
        /// <param name="InputData">値</param>
        /// <param name="OutputType">変換後の単位タイプ</param>
        /// <param name="outVal">算出変換係数</param>
        /// <returns></returns>
        public static bool DataConvertLengthForStr(int InputType, string InputData, int OutputType, out double outVal)
        {
            // Parses the text and converts it with DataConvertLength. For type 8, a plain number
            // is tried first and then feet-and-inches notation, so "66" and 5'6" both reach the
            // conversion as 66 inches, matching how DataConvertLength treats type 8. Other types
            // accept plain numbers only.
            bool isNum = true;
            double doubleVal= 0.0;
            double reVal;

            outVal = -1;

            if ((InputType < 1 || InputType > 11) || (OutputType < 1 || OutputType > 11))
            {
                return false;
            }
            if (InputData.Length > 0 && InputData != "")
            {
                //入力データチェック
                isNum = IsNumeric(InputData, out doubleVal);
                if ((!isNum) && (InputType == 8))
                {
                    //フィート＆インチ表記の可能性があるからインチに変換する
                    isNum = FeetInchToInch(InputData, out doubleVal);
                }

                if (isNum)
                {
                    isNum = DataConvertLength(InputType, doubleVal, OutputType, out reVal);
                    if (isNum)
                    {
                        outVal = reVal;
                    }
                }

            }
            return isNum;
        }

        /// <summary>
        /// 長さデータをインチに変換する
        /// </summary>
        /// <param name="InputData">入力長さ(feet'inch")</param>
        /// <param name="outVal">出力長さ</param>
        /// <returns>変換ＯＫならTRUE</returns>
        public static bool FeetInchToInch(string InputData, out double outVal)
        {
            // Reads text of the form feet'inches" with an optional leading '-' that negates the
            // whole result, so -5'6" gives -66. Both parts are required, because an empty part
            // fails IsNumeric: 6" or 5' alone return false with outVal 0. Text after the closing
            // quote is ignored.
            bool bRet = false;
            double dblRet = 0;
            string strF = "";
            string strI = "";
            double dblValF;
            double dblValI;
            int i;
            bool mi = false;
            int ii = 0;

            //マイナス符号処理
            if (InputData.StartsWith("-"))
            {
                mi = true;
                ii = 1;
            }


            //フィート数を取り出す
            i = InputData.IndexOf('\'', ii);
            // Because the search starts at ii, this test fails only when IndexOf returns -1.
            if (i >= ii)
            {
                strF = InputData.Substring(ii, i - ii);
                // Skips the apostrophe and at most one following separator, so 5' 6" and 5'6"
                // both give 66.
                ii = i + 1; //半角スペース、"の分を足す
                if (ii < InputData.Length && !char.IsDigit(InputData[ii]) && InputData[ii] != '.')
                    ii++;
            }

            //インチ数を取り出す
            i = InputData.IndexOf('"', ii);
            if (i >= ii)
            {
                strI = InputData.Substring(ii, i - ii);
            }

            // Whitespace inside each part is tolerated because IsNumeric allows leading and
            // trailing spaces, so 5 ' 6 " also gives 66.
            if ((IsNumeric(strF, out dblValF)) && (IsNumeric(strI, out dblValI)))
            {
                //インチに変換
                dblRet = (INDEX_FTOI * dblValF) + dblValI;
                if (mi)
                {
                    //マイナス符号処理
                    dblRet = dblRet * -1.0;
                }
                bRet = true;
            }

            outVal = dblRet;
            return bRet;
        }

        /// <summary>
        /// 角度の単位変換係数を求める
        /// </summary>
        /// <param name="InputType">元の単位タイプ</param>
        /// <param name="InputData">値</param>
        /// <param name="OutputType">変換後の単位タイプ</param>
        /// <param name="outVal">算出変換係数</param>
        /// <returns></returns>
        public static bool DataConvertAngle(int InputType, double InputData, int OutputType, out double outVal)
        {
            // Converts between angle types 1 to 4: 1 is degrees, 2 minutes and 3 seconds, each an
            // AngUnitIndex power of 60 below a degree, and 4 is radians. Types outside 1 to 4
            // return false with outVal -1.
            bool isNum = true;
            double reVal;
            int PowVal = 0;
            int[] AngUnitIndex = new int[] { 0, 1, 2 }; //Order:degree, minute, second

            outVal = -1;

            if ((InputType < 1 || InputType > 4) || (OutputType < 1 || OutputType > 4))
            {
                return false;
            }

            if (InputType == OutputType)
            {
                outVal = InputData;
                return isNum;
            }

            if (InputType >= 1 && InputType <= 3)
            {
                if (OutputType >= 1 && OutputType <= 3)
                {
                    // Between sexagesimal units the exponent is the index difference. 2 degrees to
                    // minutes gives 2 × 60^1 = 120, and 7200 seconds to degrees gives 7200 × 60^-2
                    // = 2.
                    PowVal = AngUnitIndex[OutputType - 1] - AngUnitIndex[InputType - 1];
                    reVal = InputData * Math.Pow(60, PowVal);
                }
                else
                {
                    // To radians, the value is first brought back to degrees and then multiplied
                    // by π/180, so 90 minutes is 1.5°, about 0.02618 rad.
                    PowVal = AngUnitIndex[0] - AngUnitIndex[InputType - 1];
                    reVal = InputData * Math.Pow(60, PowVal);
                    reVal = Math.PI * (reVal / 180);
                }
            }
            else
            {
                // From radians, the value goes to degrees and then up to minutes or seconds: π
                // gives 180°, or 648000 for seconds.
                reVal = 180 * (InputData / Math.PI);
                PowVal = AngUnitIndex[OutputType - 1] - AngUnitIndex[0];
                reVal = reVal * Math.Pow(60, PowVal);
            }

            outVal = reVal;

            return isNum;
        }

        /// <summary>
        /// 角度の単位変換係数を求める
        /// </summary>
        /// <param name="InputType">元の単位タイプ</param>
        /// <param name="InputData">値</param>
        /// <param name="OutputType">変換後の単位タイプ</param>
        /// <param name="outVal">算出変換係数</param>
        /// <returns></returns>
        public static bool DataConvertAngleForStr(int InputType, string InputData, int OutputType, out double outVal)
        {
            // Parses the text and converts it with DataConvertAngle. The range check here admits
            // types 1 to 11, but DataConvertAngle rejects anything above 4, so those calls still
            // return false. Text that is not a plain number is retried as degree-minute notation
            // for type 2 or degree-minute-second notation for type 3. With type 2, "1°30'" gives
            // 90 minutes, which converts to 1.5° for type 1.
            bool isNum = true;
            double doubleVal = 0.0;
            double reVal;

            outVal = -1;

            if ((InputType < 1 || InputType > 11) || (OutputType < 1 || OutputType > 11))
            {
                return false;
            }
            if (InputData.Length > 0 && InputData != "")
            {
                //入力データチェック
                isNum = IsNumeric(InputData, out doubleVal);
                if (!isNum)
                {
                    //度°分'秒"表記の可能性があるから秒に変換する
                    if (InputType == 2)
                    {
                        // The parsers return minutes or seconds, the same unit InputType names, so
                        // DataConvertAngle can take their result as it is.
                        isNum = DegMinToMin(InputData, out doubleVal);
                    }
                    else if (InputType == 3)
                    {
                        isNum = DegMinSecToSec(InputData, out doubleVal);
                    }
                }

                if (isNum)
                {
                    isNum = DataConvertAngle(InputType, doubleVal, OutputType, out reVal);
                    if (isNum)
                    {
                        outVal = reVal;
                    }
                }

            }
            return isNum;
        }

        /// <summary>
        /// 角度データを分単位に変換する
        /// </summary>
        /// <param name="InputData">入力角度(度°分')</param>
        /// <param name="outVal">出力角度(分‘)</param>
        /// <returns>変換ＯＫならTRUE</returns>
        public static bool DegMinToMin(string InputData, out double outVal)
        {
            // Reads degrees°minutes' with an optional leading '-' that negates the total, so
            // "12°30'" gives 750 and "-1°30'" gives -90. Both parts are required; a missing mark
            // leaves that part empty, and the call returns false with outVal 0.
            bool bRet = false;
            double dblRet = 0;

            string strD = "";
            string strM = "";
            double dblValD;
            double dblValM;

            int i;
            bool mi = false;
            int ii = 0;

            //マイナス符号処理
            if (InputData.StartsWith("-"))
            {
                mi = true;
                ii = 1;
            }

            //分（'）区切り文字列を得る
            //度数（°）を取り出す
            i = InputData.IndexOf('°', ii);
            // Unlike FeetInchToInch, no separator after the mark is skipped. A space still works
            // because IsNumeric trims whitespace, so "12° 30'" gives 750.
            if (i >= ii)
            {
                strD = InputData.Substring(ii, i - ii);
                ii = i + 1; //度°でつかった１文字を足す
            }

            //分（'）を取り出す
            i = InputData.IndexOf('\'', ii);
            if (i >= ii)
            {
                strM = InputData.Substring(ii, i - ii);
                ii = i + 1; //分'でつかった１文字を足す
            }

            //変換する
            if ((IsNumeric(strD, out dblValD)) && (IsNumeric(strM, out dblValM)))
            {
                //分に変換
                dblRet = (60 * dblValD) + dblValM;

                if (mi)
                {
                    //マイナス符号処理
                    dblRet = dblRet * -1.0;
                }
                bRet = true;
            }

            outVal = dblRet;
            return bRet;
        }

        /// <summary>
        /// 角度データを秒単位に変換する
        /// </summary>
        /// <param name="InputData">入力角度(度°分'秒")</param>
        /// <param name="outVal">出力角度(秒")</param>
        /// <returns>変換ＯＫならTRUE</returns>
        public static bool DegMinSecToSec(string InputData, out double outVal)
        {
            // All three parts are required: "1°2'3"" gives 3600 + 120 + 3 = 3723 seconds, and a
            // leading '-' negates the total. A value with no degree part, such as 2'3", fails
            // because the empty degree string is not numeric.
            bool bRet = false;
            double dblRet = 0;

            string strD = "";
            string strM = "";
            string strS = "";
            double dblValD;
            double dblValM;
            double dblValS;

            int i;
            bool mi = false;
            int ii = 0;

            //マイナス符号処理
            if (InputData.StartsWith("-"))
            {
                mi = true;
                ii = 1;
            }

            //分（°'"）区切り文字列を得る
            //度数（°）を取り出す
            i = InputData.IndexOf('°', ii);
            if (i >= ii)
            {
                strD = InputData.Substring(ii, i - ii);
                ii = i + 1; //度°でつかった１文字を足す
            }

            //分（'）を取り出す
            i = InputData.IndexOf('\'', ii);
            if (i >= ii)
            {
                strM = InputData.Substring(ii, i - ii);
                ii = i + 1; //分'でつかった１文字を足す
            }

            //秒（"）を取り出す
            i = InputData.IndexOf('"', ii);
            if (i >= ii)
            {
                strS = InputData.Substring(ii, i - ii);
            }

            //変換する
            if ((IsNumeric(strD, out dblValD)) && (IsNumeric(strM, out dblValM)) && (IsNumeric(strS, out dblValS)))
            {
                //秒に変換
                dblRet = (3600 * dblValD) + (60 * dblValM) + dblValS;
                if (mi)
                {
                    //マイナス符号処理
                    dblRet = dblRet * -1.0;
                }
                bRet = true;
            }

            outVal = dblRet;
            return bRet;
        }
    }
}
