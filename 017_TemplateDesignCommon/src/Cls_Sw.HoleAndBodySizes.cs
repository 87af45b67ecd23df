/*
 * Converts SolidWorks Hole Wizard feature data and model bodies into millimetre figures, and
 * provides two small geometry helpers built on swApp's MathUtility. func_GetHoleWizardInfo
 * switches on holeData.Type against the private enum below. It fills up to two diameter/depth
 * pairs (an outer step and an inner step) plus up to two chamfer sizes, and throws on any type the
 * switch does not list. func_GetBodyInfo gathers solid bodies from a part, or from the part
 * components of an assembly, and records each body's bounding box and size. The point and vector
 * helpers catch every exception and return a zero point or null instead of propagating it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace TemplateDesign.Common
{
    public partial class Cls_Sw
    {
        /// <summary>
        /// Integer codes that are compared with holeData.Type, which is an int, so each case label
        /// casts them. A Type value that matches none of the case labels below, including any code
        /// not in this enum, reaches the default branch and throws. Adding support for a new hole
        /// type needs both a member here and a case in func_GetHoleWizardInfo.
        /// </summary>
        private enum swWzdHoleType_e
        {
            swWzdFreeDrill = 0,
            swWzdFreeDrillCBore = 2,
            swWzdFreeDrillPartialHoleChamfer = 3,
            swWzdFreeDrillThroughCBore = 4,
            swWzdFreeDrillThroughAll = 5,
            swWzdFreeDrillSpotFace = 7,
            swWzdFreeDrillAngle = 8,
            swWzdFreeDrillPartialHole = 9,
            swWzdColdOlePartialHole = 10,
            swWzdColdOleThroughAll = 11,
            swWzdColeOleHole = 12,
            swWzdColeOlePartialHole = 13,
            swWzdColeOleThroughAll = 14,
            swWzdModelingPartialHole = 22,
            swWzdModelingPartialHoleTap = 23,
            swWzdModelingThroughAll = 25,
            swWzdModelingThroughAllTap = 26,
            swWzdModelingThroughAllChamfer = 27,
            swWzdModelingThroughAllSpotFace = 28,
            swWzdFreeTap = 37,
            swWzdFreeTapThroughAll = 39,
            swWzdHammerHead = 43,
            swWzdHammerHeadPartialHole = 44,
            swWzdHammerHeadThroughAll = 45,
            swWzdPlainTap = 46,
            swWzdPlainTapThroughAll = 47,
            swWzdPlainTapPartialHoleChamfer = 53,
            swWzdPlainTapPartialHoleSpotFace = 54,
            swWzdPlainTapThroughSpotFace = 55,
            swWzdColeOleTap = 57,
            swWzdColeOlePartialHoleTap = 58,
            swWzdColeOleThroughAllTap = 61,
            swWzdCounterSinkHole = 69,
            swWzdCounterSinkPartialHole = 70,
            swWzdCounterSinkThroughAll = 72,
            swWzdCounterSinkThroughAllTap = 73,
            swWzdCounterSinkThroughAllChamfer = 75,
            swWzdPunchCounterSink = 78,
            swWzdPunchCounterSinkThroughAll = 90,
        }

        #region : 加工部寸法 用の関数群 :
        /// <summary>
        /// Every output is in millimetres, converted from the API's metre values with a factor of
        /// 1000 and then passed through func_Round. dmtr1/dpth1 describe the first (outer or only)
        /// step. dmtr2/dpth2 describe the second step, and dpth2 is the total depth minus dpth1, so
        /// it is measured below the first step. cmfr1 and cmfr2 are chamfer figures for the near
        /// and middle countersinks. hasCountersink is true as soon as either chamfer is computed.
        /// </summary>
        private void func_GetHoleWizardInfo(WizardHoleFeatureData2 holeData,
            out double dmtr1, out double dpth1, out double dmtr2, out double dpth2, out double cmfr1, out double cmfr2, out bool hasCountersink)
        {
            // Outputs that a branch does not set stay 0.0 or false, so callers can treat a zero
            // dmtr2 as "no second step".
            dmtr1 = 0.0; dpth1 = 0.0; dmtr2 = 0.0; dpth2 = 0.0; cmfr1 = 0.0; cmfr2 = 0.0; hasCountersink = false;

            func_DebugHoleParams(holeData);
            // Each branch reads different properties of holeData, because which properties carry
            // the sizes depends on the hole type.
            switch (holeData.Type)
            {
                // Counterbore family: the counterbore is step 1, the hole is step 2, and near and
                // middle countersinks may add cmfr1 and cmfr2.
                case (int)swWzdHoleType_e.swWzdColdOlePartialHole:
                case (int)swWzdHoleType_e.swWzdColdOleThroughAll:
                case (int)swWzdHoleType_e.swWzdColeOleHole:
                case (int)swWzdHoleType_e.swWzdColeOlePartialHole:
                case (int)swWzdHoleType_e.swWzdColeOleThroughAll:
                    // 座ぐりあり
                    dmtr1 = Cls_Utility.func_Round(holeData.CounterBoreDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.CounterBoreDepth * 1000, 1);
                    // The angle is in radians from the API and is converted to degrees. The
                    // chamfer is computed only when the rounded angle lies strictly between 0 and
                    // 180. An angle of 0, meaning none, leaves cmfr1 at 0.
                    double dang = Cls_Utility.func_RadianToDegree(holeData.NearCounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.NearCounterSinkDiameter * 1000, 1);
                        // The first argument is the radial step between the countersink diameter
                        // and the step diameter, and the second is half the included angle. For
                        // example, a countersink of 12 mm over a 10 mm counterbore at 90° passes
                        // (12 - 10) * 0.5 = 1.0 and 45.
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }

                    // Only the through-all variant reads the ThruHole properties. The partial and
                    // plain variants read HoleDiameter and HoleDepth.
                    if (holeData.Type == (int)swWzdHoleType_e.swWzdColeOleThroughAll)
                    {
                        dmtr2 = Cls_Utility.func_Round(holeData.ThruHoleDiameter * 1000, 1);
                        // The remaining depth is found by subtraction. For example, a 20 mm total
                        // hole depth under a 5 mm counterbore gives dpth2 = 15.
                        dpth2 = Cls_Utility.func_Round(holeData.ThruHoleDepth * 1000, 1) - dpth1;
                    }
                    else
                    {
                        dmtr2 = Cls_Utility.func_Round(holeData.HoleDiameter * 1000, 1);
                        dpth2 = Cls_Utility.func_Round(holeData.HoleDepth * 1000, 1) - dpth1;
                    }
                    // dang is reused for the middle countersink. It is measured against the inner
                    // diameter dmtr2 and written to cmfr2, so it is independent of the near
                    // countersink result.
                    dang = Cls_Utility.func_RadianToDegree(holeData.MidCounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr2C = Cls_Utility.func_Round(holeData.MidCounterSinkDiameter * 1000, 1);
                        cmfr2 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr2C - dmtr2) * 0.5, dang * 0.5);
                        cmfr2 = Cls_Utility.func_Round(cmfr2, 2); hasCountersink = true;
                    }
                    break;

                // Hammer-head holes have a single step, so dmtr2 and dpth2 stay 0. Only the
                // CounterSink angle and diameter can produce cmfr1.
                case (int)swWzdHoleType_e.swWzdHammerHead:
                case (int)swWzdHoleType_e.swWzdHammerHeadPartialHole:
                case (int)swWzdHoleType_e.swWzdHammerHeadThroughAll:
                    // ハンマーヘッド
                    if (holeData.Type == (int)swWzdHoleType_e.swWzdHammerHeadThroughAll)
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.ThruHoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.ThruHoleDepth * 1000, 1);
                    }
                    else
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.HoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.HoleDepth * 1000, 1);
                    }
                    // These types read the plain CounterSink properties, not the Near/Mid ones
                    // used by the counterbore branches.
                    dang = Cls_Utility.func_RadianToDegree(holeData.CounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.CounterSinkDiameter * 1000, 1);
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }
                    break;

                // Single-step holes: the through-all variants, including tap, chamfer and
                // spot-face, read the ThruHole sizes, and the partial one reads the Hole sizes.
                // Only the near countersink is checked.
                case (int)swWzdHoleType_e.swWzdModelingPartialHole:
                case (int)swWzdHoleType_e.swWzdModelingPartialHoleTap:
                case (int)swWzdHoleType_e.swWzdModelingThroughAll:
                case (int)swWzdHoleType_e.swWzdModelingThroughAllTap:
                case (int)swWzdHoleType_e.swWzdModelingThroughAllChamfer:
                case (int)swWzdHoleType_e.swWzdModelingThroughAllSpotFace:
                    // 皿もみ（穴）
                    if (holeData.Type == (int)swWzdHoleType_e.swWzdModelingThroughAll ||
                        holeData.Type == (int)swWzdHoleType_e.swWzdModelingThroughAllTap ||
                        holeData.Type == (int)swWzdHoleType_e.swWzdModelingThroughAllChamfer ||
                        holeData.Type == (int)swWzdHoleType_e.swWzdModelingThroughAllSpotFace)
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.ThruHoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.ThruHoleDepth * 1000, 1);
                    }
                    else
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.HoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.HoleDepth * 1000, 1);
                    }
                    dang = Cls_Utility.func_RadianToDegree(holeData.NearCounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.NearCounterSinkDiameter * 1000, 1);
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }
                    break;
                // Free tap: the thread is step 1 and the tap drill is step 2. No chamfer is
                // computed, so hasCountersink stays false.
                case (int)swWzdHoleType_e.swWzdFreeTap:
                case (int)swWzdHoleType_e.swWzdFreeTapThroughAll:
                    // フリー タップ
                    dmtr1 = Cls_Utility.func_Round(holeData.ThreadDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.ThreadDepth * 1000, 1);
                    // The through-all tap reads the ThruTapDrill properties. The other tap type
                    // reads TapDrillDiameter and TapDrillDepth.
                    if (holeData.Type == (int)swWzdHoleType_e.swWzdFreeTapThroughAll)
                    {
                        dmtr2 = Cls_Utility.func_Round(holeData.ThruTapDrillDiameter * 1000, 1);
                        dpth2 = Cls_Utility.func_Round(holeData.ThruTapDrillDepth * 1000, 1) - dpth1;
                    }
                    else
                    {
                        dmtr2 = Cls_Utility.func_Round(holeData.TapDrillDiameter * 1000, 1);
                        dpth2 = Cls_Utility.func_Round(holeData.TapDrillDepth * 1000, 1) - dpth1;
                    }
                    break;
                // The counter drill is step 1 and the drilled hole is step 2, with the drill depth
                // reduced by the counter-drill depth.
                case (int)swWzdHoleType_e.swWzdFreeDrillPartialHole:
                    // ドリル-止
                    dmtr1 = Cls_Utility.func_Round(holeData.CounterDrillDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.CounterDrillDepth * 1000, 1);
                    dmtr2 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth2 = Cls_Utility.func_Round(holeData.Depth * 1000, 1) - dpth1;
                    dang = Cls_Utility.func_RadianToDegree(holeData.CounterDrillAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.CounterDrillDiameter * 1000, 1);
                        // In this case the chamfer is taken from the counter-drill diameter
                        // against the inner diameter dmtr2 and stored in cmfr2, not cmfr1.
                        cmfr2 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr2) * 0.5, dang * 0.5);
                        cmfr2 = Cls_Utility.func_Round(cmfr2, 2); hasCountersink = true;
                    }
                    break;
                // A single drilled step with an optional countersink chamfer in cmfr1.
                case (int)swWzdHoleType_e.swWzdFreeDrillPartialHoleChamfer:
                    // ドリル（止）（面取）
                    dmtr1 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.Depth * 1000, 1);
                    dang = Cls_Utility.func_RadianToDegree(holeData.CounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.CounterSinkDiameter * 1000, 1);
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }
                    break;
                // The counterbore is step 1 and the drilled hole is step 2. The chamfer test here
                // reads the CounterDrill angle and diameter and fills cmfr2.
                case (int)swWzdHoleType_e.swWzdFreeDrillSpotFace:
                    // 座ぐり
                    dmtr1 = Cls_Utility.func_Round(holeData.CounterBoreDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.CounterBoreDepth * 1000, 1);
                    dmtr2 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth2 = Cls_Utility.func_Round(holeData.Depth * 1000, 1) - dpth1;
                    dang = Cls_Utility.func_RadianToDegree(holeData.CounterDrillAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.CounterDrillDiameter * 1000, 1);
                        cmfr2 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr2) * 0.5, dang * 0.5);
                        cmfr2 = Cls_Utility.func_Round(cmfr2, 2); hasCountersink = true;
                    }
                    break;
                // A plain drill yields a single diameter and depth with no chamfer.
                case (int)swWzdHoleType_e.swWzdFreeDrill:
                    // ドリル
                    dmtr1 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.Depth * 1000, 1);
                    break;
                // Same outputs as the plain drill: Diameter and Depth as step 1 only.
                case (int)swWzdHoleType_e.swWzdFreeDrillThroughAll:
                    // ドリル-通
                    dmtr1 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.Depth * 1000, 1);
                    break;
                // Same structure as the partial counter-drill case: CounterDrill sizes as step 1,
                // Diameter and Depth as step 2, and an optional cmfr2.
                case (int)swWzdHoleType_e.swWzdFreeDrillThroughCBore:
                    // ドリル-通 座ぐり付
                    dmtr1 = Cls_Utility.func_Round(holeData.CounterDrillDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.CounterDrillDepth * 1000, 1);
                    dmtr2 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth2 = Cls_Utility.func_Round(holeData.Depth * 1000, 1) - dpth1;
                    dang = Cls_Utility.func_RadianToDegree(holeData.CounterDrillAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.CounterDrillDiameter * 1000, 1);
                        cmfr2 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr2) * 0.5, dang * 0.5);
                        cmfr2 = Cls_Utility.func_Round(cmfr2, 2); hasCountersink = true;
                    }
                    break;
                // A single step; the CounterSink properties may add cmfr1.
                case (int)swWzdHoleType_e.swWzdFreeDrillAngle:
                    // 角度付ドリル
                    dmtr1 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.Depth * 1000, 1);
                    dang = Cls_Utility.func_RadianToDegree(holeData.CounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.CounterSinkDiameter * 1000, 1);
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }
                    break;
                // A counterbore over a drill with no chamfer check, so hasCountersink stays false.
                case (int)swWzdHoleType_e.swWzdFreeDrillCBore:
                    // ドリル 座ぐり付
                    dmtr1 = Cls_Utility.func_Round(holeData.CounterBoreDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.CounterBoreDepth * 1000, 1);
                    dmtr2 = Cls_Utility.func_Round(holeData.Diameter * 1000, 1);
                    dpth2 = Cls_Utility.func_Round(holeData.Depth * 1000, 1) - dpth1;
                    break;
                // Tapped counterbore variants: the counterbore is step 1 and the hole is step 2.
                // Only the middle countersink is checked, so cmfr1 stays 0.
                case (int)swWzdHoleType_e.swWzdColeOleTap:
                case (int)swWzdHoleType_e.swWzdColeOlePartialHoleTap:
                case (int)swWzdHoleType_e.swWzdColeOleThroughAllTap:
                    // 座ぐりあり 止 ねじ穴付
                    dmtr1 = Cls_Utility.func_Round(holeData.CounterBoreDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.CounterBoreDepth * 1000, 1);
                    if (holeData.Type == (int)swWzdHoleType_e.swWzdColeOleThroughAllTap)
                    {
                        dmtr2 = Cls_Utility.func_Round(holeData.ThruHoleDiameter * 1000, 1);
                        dpth2 = Cls_Utility.func_Round(holeData.ThruHoleDepth * 1000, 1) - dpth1;
                    }
                    else
                    {
                        dmtr2 = Cls_Utility.func_Round(holeData.HoleDiameter * 1000, 1);
                        dpth2 = Cls_Utility.func_Round(holeData.HoleDepth * 1000, 1) - dpth1;
                    }
                    dang = Cls_Utility.func_RadianToDegree(holeData.MidCounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr2C = Cls_Utility.func_Round(holeData.MidCounterSinkDiameter * 1000, 1);
                        cmfr2 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr2C - dmtr2) * 0.5, dang * 0.5);
                        cmfr2 = Cls_Utility.func_Round(cmfr2, 2); hasCountersink = true;
                    }
                    break;

                // Single-step holes whose countersink is read from the plain CounterSink
                // properties. The through-all variant reads the ThruHole sizes.
                case (int)swWzdHoleType_e.swWzdPunchCounterSink:
                case (int)swWzdHoleType_e.swWzdPunchCounterSinkThroughAll:
                    // 抜き勾配 止
                    if (holeData.Type == (int)swWzdHoleType_e.swWzdPunchCounterSinkThroughAll)
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.ThruHoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.ThruHoleDepth * 1000, 1);
                    }
                    else
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.HoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.HoleDepth * 1000, 1);
                    }
                    dang = Cls_Utility.func_RadianToDegree(holeData.CounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.CounterSinkDiameter * 1000, 1);
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }
                    break;
                // The thread is the only step. A near countersink may add cmfr1.
                case (int)swWzdHoleType_e.swWzdPlainTap:
                case (int)swWzdHoleType_e.swWzdPlainTapThroughAll:
                case (int)swWzdHoleType_e.swWzdPlainTapPartialHoleChamfer:
                case (int)swWzdHoleType_e.swWzdPlainTapPartialHoleSpotFace:
                case (int)swWzdHoleType_e.swWzdPlainTapThroughSpotFace:
                    // プレーンタップ
                    dmtr1 = Cls_Utility.func_Round(holeData.ThreadDiameter * 1000, 1);
                    dpth1 = Cls_Utility.func_Round(holeData.ThreadDepth * 1000, 1);
                    dang = Cls_Utility.func_RadianToDegree(holeData.NearCounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.NearCounterSinkDiameter * 1000, 1);
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }
                    break;
                // Countersink holes: the through-all variants, including tap and chamfer, read the
                // ThruHole sizes, and the others read the Hole sizes. The near countersink gives
                // cmfr1.
                case (int)swWzdHoleType_e.swWzdCounterSinkHole:
                case (int)swWzdHoleType_e.swWzdCounterSinkPartialHole:
                case (int)swWzdHoleType_e.swWzdCounterSinkThroughAll:
                case (int)swWzdHoleType_e.swWzdCounterSinkThroughAllTap:
                case (int)swWzdHoleType_e.swWzdCounterSinkThroughAllChamfer:
                    // This list must stay in step with the case labels above. A through-all type
                    // missing from it would silently read the partial-hole properties.
                    if (holeData.Type == (int)swWzdHoleType_e.swWzdCounterSinkThroughAll ||
                        holeData.Type == (int)swWzdHoleType_e.swWzdCounterSinkThroughAllTap ||
                        holeData.Type == (int)swWzdHoleType_e.swWzdCounterSinkThroughAllChamfer)
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.ThruHoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.ThruHoleDepth * 1000, 1);
                    }
                    else
                    {
                        dmtr1 = Cls_Utility.func_Round(holeData.HoleDiameter * 1000, 1);
                        dpth1 = Cls_Utility.func_Round(holeData.HoleDepth * 1000, 1);
                    }
                    dang = Cls_Utility.func_RadianToDegree(holeData.NearCounterSinkAngle);
                    if (Cls_Utility.func_Round(dang, 1) > 0 && Cls_Utility.func_Round(dang, 1) < 180)
                    {
                        double dmtr1C = Cls_Utility.func_Round(holeData.NearCounterSinkDiameter * 1000, 1);
                        cmfr1 = Cls_Utility.func_RightTriangle_CalcButtonFromHeightAngle((dmtr1C - dmtr1) * 0.5, dang * 0.5);
                        cmfr1 = Cls_Utility.func_Round(cmfr1, 2); hasCountersink = true;
                    }
                    break;

                // Unlisted types abort the whole call with an exception instead of returning
                // zeros, so callers must be ready to catch it.
                default:
                    // 未知の穴種類
                    throw new Exception("未知の穴種類 デバッグ出力参照");
            }
        }

        public void func_DebugHoleParams(WizardHoleFeatureData2 holeData)
        {
            // デバッグ用 何も実装していない
        }
        #endregion

        #region : BOM 寸法算出 用の関数群 :
        /// <summary>
        /// 指定したモデル内の全ソリッドボディのボックス情報（mm単位）を取得する関数。
        /// </summary>
        /// <param name="swModel">部品ファイルまたはアセンブリファイルのいずれか</param>
        /// <returns></returns>
        public List<BodyData> func_GetBodyInfo(ModelDoc2 swModel)
        {
            // A model that is neither a part nor an assembly, such as a drawing, matches no case
            // and yields an empty list.
            List<BodyData> rt = new List<BodyData>();
            dynamic swBodyArray = new object[] { }; // 全ボディ用配列定義

            switch (swModel.GetType())
            {
                case (int)swDocumentTypes_e.swDocPART:
                    PartDoc swPart = (PartDoc)swModel;
                    // A null result from GetBodies2 becomes an empty array, so the loop below
                    // simply does nothing. The false argument is passed to GetBodies2 unchanged.
                    swBodyArray = (object[])swPart.GetBodies2((int)swBodyType_e.swSolidBody, false) ?? new object[] { };
                    break;

                case (int)swDocumentTypes_e.swDocASSEMBLY:
                    AssemblyDoc swAssy = (AssemblyDoc)swModel;
                    // The false argument is passed to GetComponents as given. The returned array
                    // is walked by index below.
                    dynamic swCompArray = (object[])swAssy.GetComponents(false);
                    List<dynamic> All_swBodyArray = new List<object>();
                    // The count is taken through LINQ because swCompArray is dynamic.
                    int count = System.Linq.Enumerable.Count(swCompArray);
                    for (int i = 0; i < count; i++)
                    {
                        Component2 swComp = (Component2)swCompArray[i];
                        // This reads GetModelDoc2 for each component and skips it when no model
                        // document is loaded.
                        if (((ModelDoc2)swComp.GetModelDoc2())?.GetType() == (int)swDocumentTypes_e.swDocPART)
                        {
                            // The visibility information written to CompVisibleProp is not used
                            // afterwards; it is there only because GetBodies3 has an out
                            // parameter.
                            object CompVisibleProp = new object();
                            // Bodies from every part component are appended into one flat list, so
                            // the result does not record which component a body came from.
                            All_swBodyArray.AddRange((object[])swComp.GetBodies3((int)swBodyType_e.swSolidBody, out CompVisibleProp) ?? new object[] { });
                        }
                    }
                    swBodyArray = All_swBodyArray.ToArray();
                    break;
            }

            // Each returned BodyData keeps a reference to the live Body2 together with its box in
            // millimetres.
            foreach (dynamic body in swBodyArray)
            {
                BodyData data = new BodyData();
                Body2 swBody = (Body2)body;
                // GetBodyBox returns six values: the minimum X, Y, Z corner followed by the
                // maximum X, Y, Z corner, in metres.
                dynamic boxPtArray = (double[])swBody.GetBodyBox();
                data._Body = swBody;
                // The six corners are scaled by 1000. For example, a box of (0, 0, 0, 0.1, 0.05,
                // 0.02) m becomes (0, 0, 0, 100, 50, 20) mm.
                data._boxPt = new double[] { boxPtArray[0] * 1000, boxPtArray[1] * 1000, boxPtArray[2] * 1000, boxPtArray[3] * 1000, boxPtArray[4] * 1000, boxPtArray[5] * 1000 };
                // Each size is the maximum minus the minimum per axis. The example above gives a
                // size of 100 × 50 × 20 mm.
                data._boxSize = new double[] { boxPtArray[3] * 1000 - boxPtArray[0] * 1000, boxPtArray[4] * 1000 - boxPtArray[1] * 1000, boxPtArray[5] * 1000 - boxPtArray[2] * 1000 };
                rt.Add(data);
            }
            return rt;
        }

        /// <summary>
        /// スケッチの点をコンポーネント位置に変換する関数。
        /// </summary>
        /// <param name="swComp"></param>
        /// <param name="swSketch"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public double[] func_SketchToComponentPoint(Component2 swComp, Sketch swSketch, double[] point)
        {
            // Uses swApp's MathUtility, so swApp must be set before this is called.
            dynamic mu = (MathUtility)swApp.GetMathUtility();
            dynamic rt = new double[3];
            try
            {
                dynamic pt = (MathPoint)mu.CreatePoint(point);
                // Multiplying by the inverse of ModelToSketchTransform takes the point from sketch
                // coordinates into model coordinates.
                pt = (MathPoint)pt.MultiplyTransform(swSketch.ModelToSketchTransform.Inverse());

                // With a null swComp the point is returned in the sketch owner's model
                // coordinates, with no component step applied.
                if (swComp != null)
                {
                    // Applies the inverse of the component's Transform2 to move the point into the
                    // component's own coordinate frame.
                    pt = (MathPoint)pt.MultiplyTransform(swComp.Transform2.Inverse());
                }

                // Data 配列に 頂点位置 (X,Y,Z) を格納します。
                rt = pt.ArrayData;
            }
            catch
            {
                // On any failure the result is (0, 0, 0), which callers cannot tell apart from a
                // real point at the origin.
                rt = new double[3];
            }
            return rt;
        }

        /// <summary>
        /// アセンブリ位置上での始点、終点から指定パーツの座標を正規化した vector を取得する関数。
        /// </summary>
        /// <param name="stPos"></param>
        /// <param name="edPos"></param>
        /// <returns></returns>
        public MathVector func_GetNormaliseVector(double[] stPos, double[] edPos)
        {
            // The result is null when anything fails, so callers must check for it before use.
            MathVector rt = null;
            try
            {
                dynamic mu = (MathUtility)swApp.GetMathUtility();
                dynamic svec = (MathVector)mu.CreateVector(stPos);
                dynamic evec = (MathVector)mu.CreateVector(edPos);
                // The direction runs from stPos to edPos. For example, a start of (0, 0, 0) and an
                // end of (3, 4, 0) give (3, 4, 0), normalised to (0.6, 0.8, 0).
                rt = (MathVector)(evec.Subtract(svec)).Normalise();
            }
            catch
            {
                // Any exception, including from the COM calls, is swallowed, and null is returned.
                rt = null;
            }
            return rt;
        }
        #endregion
    }
}
