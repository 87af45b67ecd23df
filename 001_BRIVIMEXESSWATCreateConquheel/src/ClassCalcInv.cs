/*
 * Draws an involute of a circle as a spline in the active sketch of the active document. CalcInv
 * steps an angle from zero and turns each angle into a point. The point lies at distance rad/cos
 * and polar angle tan − angle. CalcInv rotates the points by the start angle, moves them to a
 * selected sketch point, may shift them sideways by an offset, and then passes the flat x,y,z
 * array to CreateSpline. MakeNVector, NormVector and CrossVecNorm supply the unit directions and
 * normals for the offset step, each writing into an array the caller passes in.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.CreateConquheel
{
    class ClassCalcInv
    {
        /// <summary>
        /// rad and offset are divided by 1000 before use; start_arg and dev_arg are in degrees.
        /// dev_arg is the target value of tan θ − θ at the end of the curve. fl equal to 2 mirrors
        /// the curve, and any other value leaves it unmirrored. ret is false and the result null
        /// when more than one sketch point is selected or CreateSpline returns null.
        /// </summary>
        public static SketchSegment CalcInv(SldWorks _swApp, double rad, double start_arg, double dev_arg, int fl, double offset, out bool ret)
        {

            // Tolerance used both to stop the stepping loop and to accept the refined end angle.
            double z = 0.000001;
            double a;
            double b;
            // Base point; it stays 0,0,0 when no sketch point is selected.
            double[] evPnt = new double[3];
            int cpf;
            int ve;

            int iNCoord = 0;

            double[] pPts1 = new double[10];

            SketchSegment skSegment;
            int i;
            int j;
            ModelDoc2 swModel = null;
            SelectionMgr swSelMgr;
            int iSelCount;

            double[] vDataIn = new double[5];
            double[] vData = new double[5];
            double[] v1 = new double[5];
            double[] v2 = new double[5];

            // Cap on array length: stepping stops once cpf passes 300, so the main loop stores at
            // most 101 points (cpf 303).
            int N_PNT_MAX = 300;

            double th0;
            double ts0;
            double inv;
            double r0;
            double px;
            double py;

            double asc;

            swSelectType_e swSelObjType;

            swModel = (ModelDoc2)_swApp.ActiveDoc;

            Feature swFet;
            SketchPoint swSketchPnt;

            // Expects a sketch to be open for editing in the active document.
            swFet = (Feature)swModel.GetActiveSketch2();
            swFet.GetSpecificFeature2();

            swSelMgr = (SelectionMgr)swModel.SelectionManager;
            iSelCount = swSelMgr.GetSelectedObjectCount();


            if ( iSelCount > 0 )
            {

                // SelectionMgr indices are 1-based, hence i + 1 in both calls.
                for ( i = 0; i < iSelCount; i++ )
                {

                    swSelObjType = (swSelectType_e)swSelMgr.GetSelectedObjectType3( i + 1, -1 );

                    // Sketch Point or External Sketch Point
                    if (
                        swSelObjType == swSelectType_e.swSelSKETCHPOINTS ||
                        swSelObjType == swSelectType_e.swSelEXTSKETCHPOINTS
                    )
                    {
                        iNCoord = iNCoord + 1;

                        swSketchPnt = (SketchPoint)swSelMgr.GetSelectedObject6(i + 1, -1);

                        evPnt[0] = swSketchPnt.X;
                        evPnt[1] = swSketchPnt.Y;
                        evPnt[2] = swSketchPnt.Z;

                        // Only one point may serve as base; a second one aborts before anything is
                        // drawn.
                        if ( iNCoord > 1)
                        {

                            BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(CreateConquheel.APP_NAME, BRIVIMEX.ES.SWAT.CreateConquheel.Properties.Resources.MSG_018);

                            ret = false;
                            return null;

                        }

                    }

                }
            }

            rad = rad / 1000;

            asc = dev_arg;

            ve = N_PNT_MAX;

            // a and b are cos and sin of the start angle and rotate each point: with start_arg 90,
            // a ≈ 0 and b = 1, so the first point (rad, 0) lands at (evX, evY + rad).
            a = Math.Cos(start_arg * 3.141592653589793 / 180.0);
            b = Math.Sin(start_arg * 3.141592653589793 / 180.0);

            cpf = 0;

            th0 = 0;
            // Target involute value in radians; e.g. dev_arg 5 gives ts0 ≈ 0.0873.
            ts0 = ((asc * 3.141592653589793) / 180.0);
            double grnd0;
            // Step for th0 in radians, shrunk by 0.82 per pass while step × r0/rad exceeds 0.04:
            // from th0 = 0 it goes 0.2 → 0.164 → about 0.1345, giving th0 0.164 then about 0.2985.
            grnd0 = 0.2;

            for (; ; )
            {

                // The break comes before the point is stored, so the stepped points stop short of
                // the target.
                inv = Math.Tan(th0) - th0;

                if (inv > ts0 - z)
                {
                    break;
                }

                // Equals rad at th0 = 0, so the first point sits on the base circle.
                r0 = rad / Math.Cos(th0);

                if ( fl == 2 )
                {

                    // Negating the polar angle mirrors the curve about the start-angle direction.
                    inv = ( -1 ) * inv;

                }

                px = r0 * Math.Cos(inv);
                py = r0 * Math.Sin(inv);

                // Sizes the array to exactly the stored triples; the first call shrinks the
                // initial length of 10 to 3.
                Array.Resize(ref pPts1, cpf + 3);
                pPts1[cpf] = px * a - py * b + evPnt[0];
                pPts1[cpf + 1] = px * b + py * a + evPnt[1];
                // Z is always 0; the selected point's Z is not used.
                pPts1[cpf + 2] = 0;

                cpf += 3;

                if (cpf > ve)
                {
                    break;
                }

                if (grnd0 * r0 / rad > 0.04)
                {
                    grnd0 = grnd0 * 0.82;
                }

                th0 = th0 + grnd0;
            }

            // Refines the end only when the main loop stopped on the involute test and missed ts0
            // by more than z; a stop on the point cap leaves the curve short.
            if (( Math.Abs (inv - ts0 ) > z ) && ( cpf <= ve))
            {

                // Bisection: the step halves each round, and th0 moves back while inv is above ts0
                // and forward otherwise, for at most 101 rounds; the result is appended as the end
                // point.
                grnd0 = grnd0 / 2;
                th0 = th0 - grnd0;

                for (i = 0; i <= 100; i++)
                {
                    inv = Math.Tan(th0) - th0;
                    if (Math.Abs(inv - ts0) < z)
                    {
                        break;
                    }
                    if (inv > ts0)
                    {
                        grnd0 = grnd0 / 2;
                        th0 = th0 - grnd0;
                    }
                    else
                    {
                        grnd0 = grnd0 / 2;
                        th0 = th0 + grnd0;
                    }

                }

                r0 = rad / Math.Cos(th0);

                if (fl == 2)
                {

                    inv = (-1) * inv;

                }

                px = r0 * Math.Cos(inv);
                py = r0 * Math.Sin(inv);

                Array.Resize(ref pPts1, cpf + 3);
                pPts1[cpf] = px * a - py * b + evPnt[0];
                pPts1[cpf + 1] = px * b + py * a + evPnt[1];
                pPts1[cpf + 2] = 0;

                cpf += 3;

            }

            // Shifts every point sideways by offset; zero leaves the involute as computed.
            if ( offset != 0 )
            {

                // Make Next Vector

                offset = offset / 1000;

                // First Point
                MakeNVector(pPts1, 0, v2);
                // vDataIn is (0,0,1); crossing the first segment direction (dx, dy, 0) with it
                // gives (dy, −dx, 0), which fl decides to add or subtract.
                vDataIn[0] = 0;
                vDataIn[1] = 0;
                vDataIn[2] = 1;
                CrossVecNorm(v2, vDataIn, v1);

                if ( fl == 2 )
                {
                    pPts1[0] = pPts1[0] + v1[0] * offset;
                    pPts1[1] = pPts1[1] + v1[1] * offset;
                }
                else
                {
                    pPts1[0] = pPts1[0] - v1[0] * offset;
                    pPts1[1] = pPts1[1] - v1[1] * offset;
                }


                // Median Values
                for (i = 3; i < cpf - 3; i = i + 3)
                {

                    // Interior points move along the normalised difference of the outgoing and
                    // incoming segment directions, which points toward the inside of the bend
                    // regardless of fl. Each point is moved only after its outgoing direction is
                    // read, so the directions come from unshifted points.
                    MakeNVector(pPts1, i, vData);
                    
                    for ( j = 0; j < 3; j ++ )
                    {
                        v1[j] = vData[j] - v2[j];
                    }

                    NormVector(v1);

                    pPts1[i] = pPts1[i] + v1[0] * offset;
                    pPts1[i + 1] = pPts1[i + 1] + v1[1] * offset;

                    // Carries this segment's direction forward as the incoming one for the next
                    // point.
                    for (j = 0; j < 3; j++)
                    {
                        v2[j] = vData[j];
                    }

                }

                // Last Point

                CrossVecNorm(v2, vDataIn, v1);

                // The last point uses the last segment direction held in v2, with the same sign
                // rule as the first point.
                if (fl == 2)
                {
                    pPts1[cpf - 3] = pPts1[cpf - 3] + v1[0] * offset;
                    pPts1[cpf - 2] = pPts1[cpf - 2] + v1[1] * offset;
                }
                else
                {
                    pPts1[cpf - 3] = pPts1[cpf - 3] - v1[0] * offset;
                    pPts1[cpf - 2] = pPts1[cpf - 2] - v1[1] * offset;
                }

            }



            // SetAddToDB(true) adds the spline directly without sketch snapping or inference and
            // is reset right after.
            swModel.SetAddToDB(true);

            // CreateSpline reads the array as x, y, z triples, so its length must be cpf, a
            // multiple of 3.
            Array.Resize(ref pPts1, cpf);
            skSegment = (SketchSegment)swModel.CreateSpline(pPts1);

            swModel.SetAddToDB(false);
            swModel.WindowRedraw();

            // A null result means the spline was not created, so the warning is shown and ret set
            // to false.
            if (skSegment == null)
            {
                BRIVIMEX.ES.SWAT.Common.Message.ShowWarningMessage(CreateConquheel.APP_NAME, BRIVIMEX.ES.SWAT.CreateConquheel.Properties.Resources.MSG_019);

                ret = false;
                return null;
            }

            ret = true;
            return skSegment;

        }

        /// <summary>
        /// Writes the unit direction from the point at cnt to the next point at cnt + 3 into
        /// vecOut; points closer than 0.000001 give a zero vector and false.
        /// </summary>
        public static bool MakeNVector(double[] p1, int cnt, double[] vecOut)
        {

            double t;
            double[] Vec = new double[5];

            Vec[0] = p1[cnt + 3] - p1[cnt];
            Vec[1] = p1[cnt + 4] - p1[cnt + 1];
            Vec[2] = p1[cnt + 5] - p1[cnt + 2];

            t = Math.Sqrt(Vec[0] * Vec[0] + Vec[1] * Vec[1] + Vec[2] * Vec[2]);

            if (t < 0.000001)
            {
                vecOut[0] = 0;
                vecOut[1] = 0;
                vecOut[2] = 0;

                return false;
            }

            vecOut[0] = Vec[0] / t;
            vecOut[1] = Vec[1] / t;
            vecOut[2] = Vec[2] / t;

            return true;

        }

        /// <summary>
        /// Scales vec to unit length in place; a squared length under 0.000001 (length under 0.001)
        /// zeroes it and returns -1, otherwise 0.
        /// </summary>
        public static int NormVector(double[] vec)
        {

            double s;
            double s1;

            s = (vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);

            if ( s < 0.000001)
            {
                vec[0] = 0;
                vec[1] = 0;
                vec[2] = 0;

                return -1;

            }

            s1 = Math.Sqrt(s);

            vec[0] /= s1;
            vec[1] /= s1;
            vec[2] /= s1;

            return 0;

        }

        /// <summary>
        /// Writes the unit cross product a1 × a2 into a3; when its squared length is under
        /// 0.000001, a3 is left unchanged and false is returned. With a2 = (0,0,1) the result is
        /// (a1y, −a1x, 0) normalised.
        /// </summary>
        public static bool CrossVecNorm(double[] a1, double[] a2, double[] a3)
        {

            double a, b, c;
            double s, s1;

            a = a1[1] * a2[2] - a1[2] * a2[1];
            b = a1[2] * a2[0] - a1[0] * a2[2];
            c = a1[0] * a2[1] - a1[1] * a2[0];

            s = a * a + b * b + c * c;

            if ( s < 0.000001)
            {
                return false;
            }

            s1 = Math.Sqrt(s);

             a3[0] = a / s1;
             a3[1] = b / s1;
             a3[2] = c / s1;

            return true;

        }

    }
}
