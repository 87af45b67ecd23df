using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using static System.Windows.Forms.AxHost;



namespace TemplateDesign.Common
{
    public partial class Cls_Sw
    {
        /// <summary>
        /// 边线数据
        /// </summary>
        public partial class EdgeData
        {
            /// <summary>
            /// 边线类型枚举
            /// </summary>
            public enum e_EdgeType
            {
                /// <summary>
                /// 线
                /// </summary>
                e_Line,
                /// <summary>
                /// 弧或圆
                /// </summary>
                e_ArcOrCircle,
                /// <summary>
                /// 其他
                /// </summary>
                e_Other = -1
            }


        }
    }
}
