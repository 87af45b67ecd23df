/*
 * Validates and converts user-entered text and numbers for a SolidWorks add-in: checks on names
 * and paths, numeric range checks chosen by input kind, and conversions between numbered length
 * and angle unit codes. Every method is static and no field is written, so calls may come in any
 * order. Number parsing goes through IsNumeric, which reads numbers with invariant-culture rules,
 * and the range checks, string converters and compound-notation parsers all build on it. The
 * string converters first try a plain number, fall back to a feet-inch or degree-minute-second
 * parser for certain codes, then pass the value to the numeric converter.
 */
using System;
using System.Linq;
using System.Globalization;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.EPDM.Common
{
    /// <summary>
    /// Holds only static methods and constants; no field is written, so calls share no state.
    /// </summary>
    public static class InputCheck
    {
        // Input check common method
        public enum CheckNumericType
        {
            Point,
            Dimension,
            Radius,
            Angle,
            None
        };
        /// <summary>
        /// Chooses the length limit and forbidden character set in the text checks; None accepts
        /// any non-empty string with no further tests.
        /// </summary>
        public enum CheckTextType
        {
            File,
            Folder,
            Feature,
            Configuration,
            Dimension,
            Property,
            None
        };

        #region Data type common method
        /// <summary>
        /// Returns true when the whole string parses as a double under NumberStyles.Any with
        /// invariant formatting, so '.' is the decimal point and forms such as 1,000 or 1e3 count
        /// as numeric, and (5) reads as -5. InputData must not be null because its Length is read
        /// first; an empty string returns false without parsing.
        /// </summary>
        public static bool IsNumeric(string InputData)
        {
            if (InputData.Length > 0 && InputData != "")
            {
                double test;
                if (double.TryParse(InputData,
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.NumberFormatInfo.InvariantInfo, out test))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same parse as the one-argument overload, but it also hands back the value. outVal is -1
        /// whenever false is returned, so callers must test the result rather than the value, since
        /// "-1" itself parses to -1.
        /// </summary>
        public static bool IsNumeric(string InputData, out double outVal)
        {
            outVal = -1;
            if (InputData.Length > 0 && InputData != "")
            {
                double test;
                if (double.TryParse(InputData,
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.NumberFormatInfo.InvariantInfo, out test))
                {
                    outVal = test;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Parses with DateTime.TryParse and no format provider, so the accepted forms follow the
        /// current thread culture and can differ between machines; empty input returns false.
        /// </summary>
        public static bool IsDateTime(string InputData)
        {
            if (InputData.Length > 0 && InputData != "")
            {
                DateTime test;
                if (DateTime.TryParse(InputData, out test))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// On failure outVal keeps the fixed value built on the next line; on success it carries
        /// the parsed value.
        /// </summary>
        public static bool IsDateTime(string InputData, out DateTime outVal)
        {
            outVal = new DateTime(1900, 1, 1, 0, 0, 0);
            if (InputData.Length > 0 && InputData != "")
            {
                DateTime test;
                if (DateTime.TryParse(InputData, out test))
                {
                    outVal = test;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns true for anything the culture-based parse accepts, or for a string matching one
        /// of the fixed compact formats; empty input returns false.
        /// </summary>
        public static bool IsDateTimeExact(string InputData)
        {
            // These exact formats are tried only after the general parse fails: a compact
            // year-month-day string, optionally followed by a time, with or without a space before
            // it.
            string[] formats = new string[] { "yyyyMMdd", "yyyyMMdd HHmmss", "yyyyMMddHHmmss" };

            if (InputData.Length > 0 && InputData != "")
            {
                DateTime test;
                // The culture-based parse runs first. The exact pass uses invariant formatting and
                // DateTimeStyles.None, so surrounding spaces make that pass fail.
                if (DateTime.TryParse(InputData, out test))
                    return true;
                else if (DateTime.TryParseExact(InputData, formats,
                    DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out test))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

        #region Check text valid method
        /// <summary>
        /// Returns true when the text is non-empty, within its type's length limit and free of that
        /// type's forbidden characters. Files and folders allow at most 100 characters and other
        /// kinds 200. Property checks only length, and None accepts any non-empty text. Empty input
        /// gives false.
        /// </summary>
        public static bool InputCheckText(CheckTextType CheckType, string InputData)
        {
            bool rtn = true;
            char[] charSet = null;
            char[] charSet2 = null;
            string[] strSet = null;

            if (InputData.Length > 0 && InputData != "")
            {
                switch (CheckType)
                {
                    case CheckTextType.File:    // File name
                        if (InputData.Length <= (int)100)
                        {
                            charSet = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = false;
                        }
                        else
                            rtn = false;
                        break;
                    case CheckTextType.Folder:  // Folder path
                        if (InputData.Length <= (int)100)
                        {
                            charSet2 = new char[] { ':', '\\', System.IO.Path.DirectorySeparatorChar };
                            charSet = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };
                            // Splitting on ':', '\\' and the system's separator lets a drive colon
                            // and path separators through, so only each folder segment is checked.
                            // For example "C:\Work\A1" passes, while "C:\Work\v1.0" fails on the '.'.
                            strSet = InputData.Split(charSet2);
                            for (int i = 0; i < strSet.Length; i++)
                            {
                                // Empty segments come from adjacent separators, such as the piece
                                // between ':' and '\' in C:\A, and are skipped rather than
                                // rejected.
                                if (strSet[i] != "" && strSet[i].IndexOfAny(charSet) >= 0)
                                {
                                    rtn = false;
                                    break;
                                }
                            }
                        }
                        else
                            rtn = false;
                        break;
                    case CheckTextType.Feature:     // Feature name
                        if (InputData.Length <= (int)200)
                        {
                            // Feature names reject only '@', so spaces, dots and slashes are
                            // accepted.
                            charSet = new char[] { '@' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = false;
                        }
                        else
                            rtn = false;
                        break;
                    case CheckTextType.Configuration:   // Configuration name
                        if (InputData.Length <= (int)200)
                        {
                            // Configuration names also reject '/' and '$'.
                            charSet = new char[] { '@', '/', '$' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = false;
                        }
                        else
                            rtn = false;
                        break;
                    case CheckTextType.Dimension:   // Dimension name
                        if (InputData.Length <= (int)200)
                        {
                            // Dimension names reject '@' and '$', but unlike configurations they
                            // allow '/'.
                            charSet = new char[] { '@', '$' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = false;
                        }
                        else
                            rtn = false;
                        break;
                    case CheckTextType.Property:    // Custom properties name
                        // Property names have no forbidden characters; only the 200-character
                        // limit applies.
                        if (InputData.Length <= (int)200)
                        { }
                        else
                            rtn = false;
                        break;
                    case CheckTextType.None:
                        break;
                    // Reached only for an integer cast to CheckTextType outside the declared
                    // members, which is reported as invalid.
                    default:
                        rtn = false;
                        break;
                }
            }
            else
                rtn = false;

            return rtn;
        }
        /// <summary>
        /// Runs the same checks as InputCheckText but returns a reason code: 0 valid, 1 over the
        /// length limit, 2 contains a forbidden character, 3 empty or an undeclared CheckType. The
        /// length test comes first, so a 150-character file name containing '*' returns 1, not 2.
        /// </summary>
        public static int InputCheckText2(CheckTextType CheckType, string InputData)
        {
            int rtn = 0;

            char[] charSet = null;
            char[] charSet2 = null;
            string[] strSet = null;

            if (InputData.Length > 0 && InputData != "")
            {
                switch (CheckType)
                {
                    case CheckTextType.File:    // File name
                        if (InputData.Length <= (int)100)
                        {
                            charSet = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = 2;
                        }
                        else
                            rtn = 1;
                        break;
                    case CheckTextType.Folder:  // Folder path
                        if (InputData.Length <= (int)100)
                        {
                            // Splits only on ':' and '\', so a '/' inside a folder path stays
                            // within its segment and yields 2; C:\Work/A returns 2.
                            charSet2 = new char[] { ':', '\\' };
                            charSet = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };
                            strSet = InputData.Split(charSet2);
                            for (int i = 0; i < strSet.Length; i++)
                            {
                                if (strSet[i] != "" && strSet[i].IndexOfAny(charSet) >= 0)
                                {
                                    rtn = 2;
                                    break;
                                }
                            }
                        }
                        else
                            rtn = 1;
                        break;
                    case CheckTextType.Feature:     // Feature name
                        if (InputData.Length <= (int)200)
                        {
                            charSet = new char[] { '@' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = 2;
                        }
                        else
                            rtn = 1;
                        break;
                    case CheckTextType.Configuration:   // Configuration name
                        if (InputData.Length <= (int)200)
                        {
                            charSet = new char[] { '@', '/', '$' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = 2;
                        }
                        else
                            rtn = 1;
                        break;
                    case CheckTextType.Dimension:   // Dimension name
                        if (InputData.Length <= (int)200)
                        {
                            charSet = new char[] { '@', '$' };
                            if (InputData.IndexOfAny(charSet) >= 0)
                                rtn = 2;
                        }
                        else
                            rtn = 1;
                        break;
                    case CheckTextType.Property:    // Custom properties name
                        if (InputData.Length <= (int)200)
                        { }
                        else
                            rtn = 1;
                        break;
                    case CheckTextType.None:
                        break;
                    default:
                        rtn = 3;
                        break;
                }
            }
            else
                rtn = 3;

            return rtn;
        }
        /// <summary>
        /// Checks a file name and its folder together and returns the same codes as
        /// InputCheckText2. It gives 3 when either string is empty and 1 when their lengths sum
        /// past 200. Otherwise it gives 2 if the file name or any folder segment holds a forbidden
        /// character, else 0. Neither part has its own 100-character limit, so a 120-character name
        /// in a 70-character folder sums to 190 and passes the length test.
        /// </summary>
        public static int InputCheckText3(string InputDataFile, string InputDataFolder)
        {
            int rtn = 0;

            char[] charSet = null;
            char[] charSet2 = null;
            string[] strSet = null;

            if (InputDataFile.Length > 0 && InputDataFile != "" && InputDataFolder.Length > 0 && InputDataFolder != "")
            {
                // Path 의 전체 길이가 200자리를 넘기면 안됨.
                if (InputDataFile.Length + InputDataFolder.Length > 200) { rtn = 1; return rtn; }

                charSet = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
                // The folder loop still runs after a bad file name, but it can only set 2 again,
                // so the result stays 2.
                if (InputDataFile.IndexOfAny(charSet) >= 0) rtn = 2;

                charSet2 = new char[] { ':', '\\' };
                charSet = new char[] { '@', '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };
                // Folder segments follow the same split and dot rule as the Folder case, so
                // D:\Data\v2.1 gives 2.
                strSet = InputDataFolder.Split(charSet2);
                for (int i = 0; i < strSet.Length; i++)
                {
                    if (strSet[i] != "" && strSet[i].IndexOfAny(charSet) >= 0)
                    {
                        rtn = 2;
                        break;
                    }
                }
            }
            else
                rtn = 3;

            return rtn;
        }
        #endregion

        #region Check numeric valid method
        /// <summary>
        /// Returns true when the value lies strictly inside the interval for CheckType: Point
        /// (-500, 500), Dimension (0, 1000), Radius (0, 500), Angle (-360, 360). The bounds are
        /// exclusive, so a Radius of 0 or exactly 500 fails.
        /// </summary>
        public static bool InputCheckNumeric(CheckNumericType CheckType, double InputData)
        {
            bool rtn = true;
            double inputVal = 0.0;
            inputVal = InputData;
            switch (CheckType)
            {
                case CheckNumericType.Point:
                    if ((inputVal <= (-500)) || (inputVal >= 500))
                        rtn = false;
                    break;
                case CheckNumericType.Dimension:
                    if ((inputVal <= 0) || (inputVal >= 1000))
                        rtn = false;
                    break;
                case CheckNumericType.Radius:
                    if ((inputVal <= 0) || (inputVal >= 500))
                        rtn = false;
                    break;
                case CheckNumericType.Angle:
                    if ((inputVal <= (-360)) || (inputVal >= 360))
                        rtn = false;
                    break;
                case CheckNumericType.None:
                    break;
                default:
                    rtn = false;
                    break;
            }

            return rtn;
        }
        /// <summary>
        /// Parses the text with IsNumeric and returns false for empty or non-numeric input. It then
        /// applies exclusive intervals that differ from InputCheckNumeric for two kinds: Point is
        /// (-1000, 1000) and Dimension is (0, 10000), while Radius and Angle match. So "750" is a
        /// valid Point here, but 750.0 is not valid for InputCheckNumeric.
        /// </summary>
        public static bool InputCheckNumericForStr(CheckNumericType CheckType, string InputData)
        {
            bool rtn = true;
            double inputVal = 0.0;
            double cvtTemp;

            if (IsNumeric(InputData, out cvtTemp) == false) return false;
            inputVal = cvtTemp;
            switch (CheckType)
            {
                case CheckNumericType.Point:
                    if ((inputVal <= -1000) || (inputVal >= 1000))
                        rtn = false;
                    break;
                case CheckNumericType.Dimension:
                    if ((inputVal <= 0) || (inputVal >= 10000))
                        rtn = false;
                    break;
                case CheckNumericType.Radius:
                    if ((inputVal <= 0) || (inputVal >= 500))
                        rtn = false;
                    break;
                case CheckNumericType.Angle:
                    if ((inputVal <= -360) || (inputVal >= 360))
                        rtn = false;
                    break;
                case CheckNumericType.None:
                    break;
                default:
                    rtn = false;
                    break;
            }

            return rtn;
        }
        /// <summary>
        /// Parses the text and rescales it from the given unit system to the scale that MKS values
        /// use; for a custom system the length unit code decides the factor. The result must lie
        /// strictly between 0 and 10000. For example, "25" under MMGS becomes 0.025 and passes,
        /// while "0" fails under any system.
        /// </summary>
        public static bool InputCheckNumeric4LinearDimension(string InputData, int UnitType, int LinearUnitType)
        {
            bool rtn = true;
            double InputVal;
            double inputVal = 0.0;

            if (IsNumeric(InputData, out InputVal) == false) return false;
            // A unit system code not listed here, or a custom length code not listed below, leaves
            // inputVal at 0.0, which then fails the range test.
            switch (UnitType)
            {
                case (int)swUnitSystem_e.swUnitSystem_MKS:
                    inputVal = InputVal;
                    break;
                case (int)swUnitSystem_e.swUnitSystem_CGS:
                    inputVal = (InputVal * Math.Pow(10, -2));
                    break;
                case (int)swUnitSystem_e.swUnitSystem_MMGS:
                    inputVal = (InputVal * Math.Pow(10, -3));
                    break;
                case (int)swUnitSystem_e.swUnitSystem_IPS:
                    inputVal = (InputVal * INDEX_ITOM);
                    break;
                case (int)swUnitSystem_e.swUnitSystem_Custom:
                    switch (LinearUnitType)
                    {
                        case (int)swLengthUnit_e.swANGSTROM:
                            inputVal = (InputVal * Math.Pow(10, -10));
                            break;
                        case (int)swLengthUnit_e.swNANOMETER:
                            inputVal = (InputVal * Math.Pow(10, -9));
                            break;
                        case (int)swLengthUnit_e.swMICRON:
                            inputVal = (InputVal * Math.Pow(10, -6));
                            break;
                        case (int)swLengthUnit_e.swMM:
                            inputVal = (InputVal * Math.Pow(10, -3));
                            break;
                        case (int)swLengthUnit_e.swCM:
                            inputVal = (InputVal * Math.Pow(10, -2));
                            break;
                        case (int)swLengthUnit_e.swMETER:
                            inputVal = InputVal;
                            break;
                        case (int)swLengthUnit_e.swUIN:
                            // Micro-inch and mil values pass through INDEX_ITOM and are then
                            // scaled by 10^-6 and 10^-3.
                            inputVal = (InputVal * INDEX_ITOM * Math.Pow(10, -6));
                            break;
                        case (int)swLengthUnit_e.swMIL:
                            inputVal = (InputVal * INDEX_ITOM * Math.Pow(10, -3));
                            break;
                        case (int)swLengthUnit_e.swINCHES:
                            inputVal = (InputVal * INDEX_ITOM);
                            break;
                        case (int)swLengthUnit_e.swFEET:
                            inputVal = (InputVal * INDEX_FTOM);
                            break;
                        case (int)swLengthUnit_e.swFEETINCHES:
                            // Feet-inches uses the inch factor, so the number is read as a count
                            // of inches. A string such as 5'6" is not numeric and has already
                            // returned false.
                            inputVal = (InputVal * INDEX_ITOM);
                            break;
                    }
                    break;
            }

            if (rtn == true)
            {
                if (inputVal <= 0 || inputVal >= 10000)
                    rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Accepts a number strictly between 0 and 360 with no unit conversion, so "0" and "360"
        /// fail; unlike the Angle kind above, negative values are rejected.
        /// </summary>
        public static bool InputCheckNumeric4AngularDimension(string InputData)
        {
            bool rtn = true;
            double InputVal;

            if (IsNumeric(InputData, out InputVal) == false)
                return false;

            if (InputVal <= 0 || InputVal >= 360)
                rtn = false;

            return rtn;
        }

        /// <summary>
        /// Accepts whole numbers from 2 up to 9999: "2.5" fails the fraction test and "1" fails the
        /// lower bound. Because IsNumeric allows exponents and group separators, "1e3" and "1,000"
        /// both pass as 1000.
        /// </summary>
        public static bool InputCheckNumeric4IntegerDimension(string InputData)
        {
            bool rtn = true;
            double InputVal;
            
            if (IsNumeric(InputData, out InputVal) == false)
                return false;

            if (InputVal < 2 || InputVal >= 10000)
                rtn = false;
            // A non-zero remainder after Math.Floor marks a non-integer value.
            if (InputVal - Math.Floor(InputVal) != 0)
                rtn = false;

            return rtn;
        }
        #endregion

        #region Unit conversion method
        /// <summary>
        /// Factors for crossing between the metric scale and the feet and inch scales; INDEX_FTOI
        /// is the 12 inches per foot that FeetInchToInch also uses.
        /// </summary>
        public const double INDEX_MTOF = 3.28089;
        public const double INDEX_MTOI = 39.3707;
        public const double INDEX_FTOM = 0.304794;
        public const double INDEX_ITOM = 0.025399;
        public const double INDEX_FTOI = 12;

        /// <summary>
        /// Converts InputData between length codes 1 to 11 and returns false with outVal -1 when
        /// either code is out of range. Codes 1 to 6 differ only by powers of ten from
        /// indexSet_MMGS. Code 7 is reached from code 1's scale through INDEX_MTOF. Codes 8 to 11
        /// share an inch base reached through INDEX_MTOI, with 10 and 11 adding a further 10^3 and
        /// 10^6. Equal codes return the input unchanged.
        /// </summary>
        public static bool DataConvertLength(int InputType, double InputData, int OutputType, out double outVal)
        {
            bool rtn = true;
            double cvtTemp;
            int power = 0;
            // Power-of-ten offsets for codes 1 to 6: moving between two of these codes multiplies
            // by 10 raised to the output offset minus the input offset.
            int[] indexSet_MMGS = new int[] { 0, 2, 3, 6, 9, 10 };
            // Indexed by code minus 9, so code 10 maps to 3 and code 11 to 6; codes 8 and 9 are
            // not scaled and stay at the base inch scale.
            int[] indexSet_IPS = new int[] { 0, 3, 6 };

            outVal = -1;
            if (InputType < 1 || InputType > 11
                || OutputType < 1 || OutputType > 11)
                return false;

            if (InputType == OutputType)
            {
                outVal = InputData;
                return rtn;
            }

            if (InputType >= 1 && InputType <= 6)
            {
                if (OutputType >= 1 && OutputType <= 6)
                {
                    // For example, 2.5 in code 1 converted to code 3 gives power 3 - 0 = 3, so the
                    // result is 2500.
                    power = indexSet_MMGS[OutputType - 1] - indexSet_MMGS[InputType - 1];
                    cvtTemp = InputData * Math.Pow(10, power);
                }
                else
                {
                    // The value is brought to code 1's scale first, because the imperial factors
                    // are defined against that scale.
                    power = indexSet_MMGS[0] - indexSet_MMGS[InputType - 1];
                    cvtTemp = InputData * Math.Pow(10, power);
                    if (OutputType == 7)
                    {
                        cvtTemp *= INDEX_MTOF;
                    }
                    else
                    {
                        // For example, 25.4 in code 3 becomes 0.0254 at code 1's scale and
                        // 1.00001578 after INDEX_MTOI. For code 10, the extra 10^3 gives about
                        // 1000.0158.
                        cvtTemp *= INDEX_MTOI;
                        if (OutputType == 10 || OutputType == 11)
                        {
                            power = indexSet_IPS[OutputType - 9] - indexSet_IPS[0];
                            cvtTemp *= Math.Pow(10, power);
                        }
                    }
                }
            }
            else if (InputType == 7)
            {
                if (OutputType >= 1 && OutputType <= 6)
                {
                    // Feet reach code 1's scale through INDEX_FTOM and then take the target power
                    // of ten: 2 in code 7 to code 3 gives 0.609588 and then 609.588.
                    cvtTemp = InputData * INDEX_FTOM;
                    power = indexSet_MMGS[OutputType - 1] - indexSet_MMGS[0];
                    cvtTemp *= Math.Pow(10, power);
                }
                else
                {
                    // Feet reach the inch base by multiplying by 12, so 2 in code 7 gives 24 in
                    // code 8 and 24000000 in code 11.
                    cvtTemp = InputData * INDEX_FTOI;
                    if (OutputType == 10 || OutputType == 11)
                    {
                        power = indexSet_IPS[OutputType - 9] - indexSet_IPS[0];
                        cvtTemp *= Math.Pow(10, power);
                    }
                }
            }
            else
            {
                // Input codes 10 and 11 are first brought down to the base inch scale by dividing
                // out their indexSet_IPS power, so 3000 in code 10 becomes 3.
                cvtTemp = InputData;
                if (InputType == 10 || InputType == 11)
                {
                    power = indexSet_IPS[InputType - 9] - indexSet_IPS[0];
                    cvtTemp *= Math.Pow(10, -power);
                }
                if (OutputType >= 1 && OutputType <= 6)
                {
                    // Base inches reach code 1's scale through INDEX_ITOM before the metric power
                    // of ten: 3 base inches to code 3 give 0.076197 and then 76.197.
                    cvtTemp *= INDEX_ITOM;
                    power = indexSet_MMGS[OutputType - 1] - indexSet_MMGS[0];
                    cvtTemp *= Math.Pow(10, power);
                }
                else if (OutputType == 7)
                {
                    // Base inches become feet by dividing by 12, so 30 in code 8 gives 2.5.
                    cvtTemp /= INDEX_FTOI;
                }
                else
                {
                    // Codes 8 and 9 keep the base value here, while codes 10 and 11 scale it back
                    // up.
                    if (OutputType == 10 || OutputType == 11)
                    {
                        power = indexSet_IPS[OutputType - 9] - indexSet_IPS[0];
                        cvtTemp *= Math.Pow(10, power);
                    }
                }
            }
            outVal = cvtTemp;

            return rtn;
        }
        /// <summary>
        /// Parses the text and converts it with DataConvertLength. For code 8 only, a feet-inch
        /// string is also accepted through FeetInchToInch, and the resulting inch count enters as a
        /// code 8 value. For example, 1' 6" with code 8 to code 7 gives 18 and then 1.5. An empty
        /// string skips parsing and returns true with outVal still -1.
        /// </summary>
        public static bool DataConvertLengthForStr(int InputType, string InputData, int OutputType, out double outVal)
        {
            bool rtn = true;
            double cvtTemp1 = 0.0;
            double cvtTemp2;

            outVal = -1;
            if (InputType < 1 || InputType > 11
                || OutputType < 1 || OutputType > 11)
                return false;

            if (InputData.Length > 0 && InputData != "")
            {
                rtn = IsNumeric(InputData, out cvtTemp1);
                if (rtn == false && InputType == 8)
                    rtn = FeetInchToInch(InputData, out cvtTemp1);

                if (rtn == true)
                {
                    rtn = DataConvertLength(InputType, cvtTemp1, OutputType, out cvtTemp2);
                    if (rtn == true)
                        outVal = cvtTemp2;
                }
            }

            return rtn;
        }
        /// <summary>
        /// Reads an optional leading '-', a feet part ending at the first foot mark and an inch
        /// part ending at the next inch mark. It returns 12 times feet plus inches, with the sign
        /// applied to the total. Both parts must parse, so 5' or 6" alone returns false with outVal
        /// 0, and -5'6" gives -66.
        /// </summary>
        public static bool FeetInchToInch(string InputData, out double outVal)
        {
            bool rtn = false;
            double cvtTemp = 0.0;
            string cvtFeet = "";
            string cvtInch = "";
            double chkFeet = 0.0;
            double chkInch = 0.0;

            int destPos = 0;
            bool isMinus = false;
            int setPos = 0;

            if (InputData.StartsWith("-"))
            {
                isMinus = true;
                setPos = 1;
            }

            destPos = InputData.IndexOf('\'', setPos);
            if (destPos >= setPos)
            {
                cvtFeet = InputData.Substring(setPos, destPos - setPos);
                // Skips the foot mark and at most one following separator character before the
                // inch part.
                setPos = destPos + 1;
                if (setPos < InputData.Length && !char.IsDigit(InputData[setPos]) && InputData[setPos] != '.')
                    setPos++;
            }

            // If no foot mark was found, the search starts where the sign check left setPos; the
            // feet part is then empty and the result is false.
            destPos = InputData.IndexOf('\"', setPos);
            if (destPos >= setPos)
            {
                cvtInch = InputData.Substring(setPos, destPos - setPos);
            }

            if (IsNumeric(cvtFeet, out chkFeet) == true
                && IsNumeric(cvtInch, out chkInch) == true)
            {
                // For example, 2'-3.5" gives feet 2; the '-' after the foot mark is skipped as a
                // separator and the inches are 3.5, so 12 * 2 + 3.5 = 27.5.
                cvtTemp = (INDEX_FTOI * chkFeet + chkInch);
                if (isMinus)
                    cvtTemp *= (-1);

                rtn = true;
            }

            outVal = cvtTemp;

            return rtn;
        }
        /// <summary>
        /// Converts between angle codes 1 to 4 and returns false with outVal -1 for any other code.
        /// Codes 1 to 3 are successive base-60 steps taken from indexSet, so each step up
        /// multiplies by 60. Code 4 is reached from code 1's scale by multiplying by pi/180, and
        /// left by the inverse. Equal codes return the input unchanged.
        /// </summary>
        public static bool DataConvertAngle(int InputType, double InputData, int OutputType, out double outVal)
        {
            bool rtn = true;
            double cvtTemp;
            int power = 0;
            int[] indexSet = new int[] { 0, 1, 2 };

            outVal = -1;
            if (InputType < 1 || InputType > 4
                || OutputType < 1 || OutputType > 4)
                return false;

            if (InputType == OutputType)
            {
                outVal = InputData;
                return rtn;
            }

            if (InputType >= 1 && InputType <= 3)
            {
                if (OutputType >= 1 && OutputType <= 3)
                {
                    power = indexSet[OutputType - 1] - indexSet[InputType - 1];
                    // For example, 1.5 in code 1 converted to code 3 gives power 2, so 1.5 * 3600
                    // = 5400.
                    cvtTemp = InputData * Math.Pow(60, power);
                }
                else
                {
                    // The value drops to code 1's scale first: 5400 in code 3 becomes 1.5 and then
                    // about 0.0261799 in code 4.
                    power = indexSet[0] - indexSet[InputType - 1];
                    cvtTemp = InputData * Math.Pow(60, power);
                    cvtTemp = Math.PI * (cvtTemp / 180);
                }
            }
            else
            {
                // Only code 4 input reaches here, and equal codes have already returned, so
                // OutputType is 1 to 3 and indexSet is read within bounds. For example, 0.0261799
                // becomes about 1.5, or about 90 for code 2.
                cvtTemp = 180 * (InputData / Math.PI);
                power = indexSet[OutputType - 1] - indexSet[0];
                cvtTemp *= Math.Pow(60, power);
            }
            outVal = cvtTemp;

            return rtn;
        }
        /// <summary>
        /// Parses the text and converts it with DataConvertAngle. When plain parsing fails, code 2
        /// accepts a degree-minute string and code 3 a degree-minute-second string, each first
        /// reduced to that code's unit. Codes 5 to 11 pass the first range test, but the result is
        /// still false, either from parsing or from DataConvertAngle. Empty input returns true with
        /// outVal -1.
        /// </summary>
        public static bool DataConvertAngleForStr(int InputType, string InputData, int OutputType, out double outVal)
        {
            bool rtn = true;
            double cvtTemp1 = 0.0;
            double cvtTemp2;

            outVal = -1;
            if (InputType < 1 || InputType > 11
                || OutputType < 1 || OutputType > 11)
                return false;

            if (InputData.Length > 0 && InputData != "")
            {
                rtn = IsNumeric(InputData, out cvtTemp1);
                if (rtn == false)
                {
                    if (InputType == 2)
                    {
                        rtn = DegMinToMin(InputData, out cvtTemp1);
                    }
                    else if (InputType == 3)
                    {
                        rtn = DegMinSecToSec(InputData, out cvtTemp1);
                    }
                }

                if (rtn == true)
                {
                    rtn = DataConvertAngle(InputType, cvtTemp1, OutputType, out cvtTemp2);
                    if (rtn == true)
                        outVal = cvtTemp2;
                }
            }

            return rtn;
        }
        /// <summary>
        /// Parses an optional leading '-', degrees ending at '°' and minutes ending at the next
        /// apostrophe, and returns 60 times degrees plus minutes with the sign on the total;
        /// -12°30' gives -750. If either mark is missing, that part stays empty, IsNumeric fails,
        /// and false is returned with outVal 0. A space after '°' is left to IsNumeric, which
        /// allows surrounding whitespace.
        /// </summary>
        public static bool DegMinToMin(string InputData, out double outVal)
        {
            bool rtn = false;
            double cvtTemp = 0.0;
            string cvtDeg = "";
            string cvtMin = "";
            double chkDeg = 0.0;
            double chkMin = 0.0;

            int destPos = 0;
            bool isMinus = false;
            int setPos = 0;

            if (InputData.StartsWith("-"))
            {
                isMinus = true;
                setPos = 1;
            }

            destPos = InputData.IndexOf('°', setPos);
            if (destPos >= setPos)
            {
                cvtDeg = InputData.Substring(setPos, destPos - setPos);
                setPos = destPos + 1;
            }

            destPos = InputData.IndexOf('\'', setPos);
            if (destPos >= setPos)
            {
                cvtMin = InputData.Substring(setPos, destPos - setPos);
                setPos = destPos + 1;
            }

            if (IsNumeric(cvtDeg, out chkDeg) == true
                && IsNumeric(cvtMin, out chkMin) == true)
            {
                cvtTemp = (60 * chkDeg + chkMin);
                if (isMinus)
                    cvtTemp *= (-1);
                rtn = true;
            }

            outVal = cvtTemp;

            return rtn;
        }
        /// <summary>
        /// Extends the degree-minute parse with seconds ending at a double quote and returns 3600
        /// times degrees plus 60 times minutes plus seconds. 1°2'3" gives 3723 and -1°2'3" gives
        /// -3723. All three marks are needed, so 1°2' returns false with outVal 0.
        /// </summary>
        public static bool DegMinSecToSec(string InputData, out double outVal)
        {
            bool rtn = false;
            double cvtTemp = 0.0;
            string cvtDeg = "";
            string cvtMin = "";
            string cvtSec = "";
            double chkDeg = 0.0;
            double chkMin = 0.0;
            double chkSec = 0.0;

            int destPos = 0;
            bool isMinus = false;
            int setPos = 0;

            if (InputData.StartsWith("-"))
            {
                isMinus = true;
                setPos = 1;
            }

            destPos = InputData.IndexOf('°', setPos);
            if (destPos >= setPos)
            {
                cvtDeg = InputData.Substring(setPos, destPos - setPos);
                setPos = destPos + 1;
            }

            destPos = InputData.IndexOf('\'', setPos);
            if (destPos >= setPos)
            {
                cvtMin = InputData.Substring(setPos, destPos - setPos);
                setPos = destPos + 1;
            }

            destPos = InputData.IndexOf('\"', setPos);
            if (destPos >= setPos)
            {
                cvtSec = InputData.Substring(setPos, destPos - setPos);
            }

            if (IsNumeric(cvtDeg, out chkDeg) == true
                && IsNumeric(cvtMin, out chkMin) == true
                && IsNumeric(cvtSec, out chkSec) == true)
            {
                cvtTemp = (3600 * chkDeg + 60 * chkMin + chkSec);
                if (isMinus)
                    cvtTemp *= (-1);
                rtn = true;
            }

            outVal = cvtTemp;

            return rtn;
        }
        #endregion
    }
}
