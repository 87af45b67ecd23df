/*
 * Wraps a SolidWorks edge and reads its kind, endpoints, length and, for arcs, the circle data,
 * converting coordinates from the API's metres to millimetres by multiplying by 1000. The
 * constructor fills every field once, and isSame and isContinuous then compare two such snapshots
 * coordinate by coordinate after passing each value through Cls_Utility.func_Round with 5.
 */
namespace TemplateDesign.Common
{
	public partial class Cls_Sw
	{
		public partial class EdgeData
		{
			public e_EdgeType _edgeType = e_EdgeType.e_Other;
			public double[] _stPt = new double[3];
			public double[] _edPt = new double[3];
			/// <summary>
			/// Stays at double.MinValue only if the constructor never assigns it; once constructed,
			/// it always holds the measured length in millimetres.
			/// </summary>
			public double _length = double.MinValue;
			public double[] _centerPt = new double[3];
			/// <summary>
			/// Keeps double.MinValue, and _centerPt keeps its zeros, for any edge that is not an
			/// arc or circle.
			/// </summary>
			public double _radius = double.MinValue;

			public EdgeData(SolidWorks.Interop.sldworks.Edge swEdge)
			{
				_swEdge = swEdge;
				_swCrv = swEdge.GetCurve();
				if (_swCrv.IsLine())
				{
					_edgeType = e_EdgeType.e_Line;
				}
				else if (_swCrv.IsCircle())
				{
					_edgeType = e_EdgeType.e_ArcOrCircle;
				}
				else
				{
					_edgeType = e_EdgeType.e_Other;
				}

				// The start and end points come from the edge, not the underlying curve, so they
				// reflect the trimmed edge's own direction.
				SolidWorks.Interop.sldworks.CurveParamData swCrvParam = _swEdge.GetCurveParams3();
				_stPt = new double[] { swCrvParam.StartPoint[0] * 1000, swCrvParam.StartPoint[1] * 1000, swCrvParam.StartPoint[2] * 1000 };
				_edPt = new double[] { swCrvParam.EndPoint[0] * 1000, swCrvParam.EndPoint[1] * 1000, swCrvParam.EndPoint[2] * 1000 };

				double[] curveParams = swEdge.GetCurveParams2();
				// Entries 6 and 7 are the edge's start and end parameters on the curve, so the
				// length measures only the trimmed portion.
				_length = _swCrv.GetLength3(curveParams[6], curveParams[7]) * 1000;

				if (_edgeType == e_EdgeType.e_ArcOrCircle)
				{
					double[] swCirParam = _swCrv.CircleParams;
					_centerPt = new[] { swCirParam[0] * 1000, swCirParam[1] * 1000, swCirParam[2] * 1000 };
					// CircleParams holds the centre in entries 0 to 2 and the radius in entry 6.
					_radius = swCirParam[6];
				}
			}

			/// <summary>
			/// Needs the same type and length, then matching endpoints in either direction:
			/// (0,0,0)→(10,0,0) equals (10,0,0)→(0,0,0).
			/// </summary>
			public bool isSame(EdgeData data)
			{
				bool rt = false;
				if (_edgeType == data._edgeType && Cls_Utility.func_Round(_length, 5) == Cls_Utility.func_Round(data._length, 5))
				{
					if (Cls_Utility.func_Round(_stPt[0], 5) == Cls_Utility.func_Round(data._stPt[0], 5) && Cls_Utility.func_Round(_stPt[1], 5) == Cls_Utility.func_Round(data._stPt[1], 5) && Cls_Utility.func_Round(_stPt[2], 5) == Cls_Utility.func_Round(data._stPt[2], 5) && Cls_Utility.func_Round(_edPt[0], 5) == Cls_Utility.func_Round(data._edPt[0], 5) && Cls_Utility.func_Round(_edPt[1], 5) == Cls_Utility.func_Round(data._edPt[1], 5) && Cls_Utility.func_Round(_edPt[2], 5) == Cls_Utility.func_Round(data._edPt[2], 5))
					{
						rt = true;
					}
					else if (Cls_Utility.func_Round(_stPt[0], 5) == Cls_Utility.func_Round(data._edPt[0], 5) && Cls_Utility.func_Round(_stPt[1], 5) == Cls_Utility.func_Round(data._edPt[1], 5) && Cls_Utility.func_Round(_stPt[2], 5) == Cls_Utility.func_Round(data._edPt[2], 5) && Cls_Utility.func_Round(_edPt[0], 5) == Cls_Utility.func_Round(data._stPt[0], 5) && Cls_Utility.func_Round(_edPt[1], 5) == Cls_Utility.func_Round(data._stPt[1], 5) && Cls_Utility.func_Round(_edPt[2], 5) == Cls_Utility.func_Round(data._stPt[2], 5))
					{
						rt = true;
					}
				}

				return rt;
			}

			/// <summary>
			/// Returns true when any endpoint of this edge meets any endpoint of the other; type
			/// and length are ignored, so identical edges also count.
			/// </summary>
			public bool isContinuous(EdgeData data)
			{
				bool rt = false;

				if (Cls_Utility.func_Round(_stPt[0], 5) == Cls_Utility.func_Round(data._stPt[0], 5) && Cls_Utility.func_Round(_stPt[1], 5) == Cls_Utility.func_Round(data._stPt[1], 5) && Cls_Utility.func_Round(_stPt[2], 5) == Cls_Utility.func_Round(data._stPt[2], 5))
				{
					rt = true;
				}
				else if (Cls_Utility.func_Round(_stPt[0], 5) == Cls_Utility.func_Round(data._edPt[0], 5) && Cls_Utility.func_Round(_stPt[1], 5) == Cls_Utility.func_Round(data._edPt[1], 5) && Cls_Utility.func_Round(_stPt[2], 5) == Cls_Utility.func_Round(data._edPt[2], 5))
				{
					rt = true;
				}
				else if (Cls_Utility.func_Round(_edPt[0], 5) == Cls_Utility.func_Round(data._edPt[0], 5) && Cls_Utility.func_Round(_edPt[1], 5) == Cls_Utility.func_Round(data._edPt[1], 5) && Cls_Utility.func_Round(_edPt[2], 5) == Cls_Utility.func_Round(data._edPt[2], 5))
				{
					rt = true;
				}
				else if (Cls_Utility.func_Round(_edPt[0], 5) == Cls_Utility.func_Round(data._stPt[0], 5) && Cls_Utility.func_Round(_edPt[1], 5) == Cls_Utility.func_Round(data._stPt[1], 5) && Cls_Utility.func_Round(_edPt[2], 5) == Cls_Utility.func_Round(data._stPt[2], 5))
				{
					rt = true;
				}

				return rt;
			}
		}
	}
}
