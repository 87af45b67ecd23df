namespace BRIVIMEX.ES.SWAT.CreateHoleTable.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.CreateHoleTable.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BOTTOM_ANGLE_LINK_NAME {
            get {
                return ResourceManager.GetString("BOTTOM_ANGLE_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string btnCell1 {
            get {
                return ResourceManager.GetString("btnCell1", resourceCulture);
            }
        }
        
        internal static string btnNewCell1 {
            get {
                return ResourceManager.GetString("btnNewCell1", resourceCulture);
            }
        }
        
        internal static string btnReSelCell {
            get {
                return ResourceManager.GetString("btnReSelCell", resourceCulture);
            }
        }
        
        internal static string btnSelCell {
            get {
                return ResourceManager.GetString("btnSelCell", resourceCulture);
            }
        }
        
        internal static string COUNTERSINK_ANGLE {
            get {
                return ResourceManager.GetString("COUNTERSINK_ANGLE", resourceCulture);
            }
        }
        
        internal static string COUNTERSINK_ANGLE_LINK_NAME {
            get {
                return ResourceManager.GetString("COUNTERSINK_ANGLE_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string COUNTERSINK_DIAMETER {
            get {
                return ResourceManager.GetString("COUNTERSINK_DIAMETER", resourceCulture);
            }
        }
        
        internal static string COUNTERSINK_DIAMETER_LINK_NAME {
            get {
                return ResourceManager.GetString("COUNTERSINK_DIAMETER_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string COUNTERSINK_NAME {
            get {
                return ResourceManager.GetString("COUNTERSINK_NAME", resourceCulture);
            }
        }
        
        internal static string DATUM1_LINK_NAME {
            get {
                return ResourceManager.GetString("DATUM1_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string DATUM2_LINK_NAME {
            get {
                return ResourceManager.GetString("DATUM2_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        internal static string END_CND_BLIND {
            get {
                return ResourceManager.GetString("END_CND_BLIND", resourceCulture);
            }
        }
        
        internal static string END_CND_OFFSET_FROM_SURFACE {
            get {
                return ResourceManager.GetString("END_CND_OFFSET_FROM_SURFACE", resourceCulture);
            }
        }
        
        internal static string END_CND_THROUGH_ALL {
            get {
                return ResourceManager.GetString("END_CND_THROUGH_ALL", resourceCulture);
            }
        }
        
        internal static string END_CND_UP_TO_NEXT {
            get {
                return ResourceManager.GetString("END_CND_UP_TO_NEXT", resourceCulture);
            }
        }
        
        internal static string END_CND_UP_TO_SURFACE {
            get {
                return ResourceManager.GetString("END_CND_UP_TO_SURFACE", resourceCulture);
            }
        }
        
        internal static string END_CND_UP_TO_VERTEX {
            get {
                return ResourceManager.GetString("END_CND_UP_TO_VERTEX", resourceCulture);
            }
        }
        
        internal static string END_CONDITION_LINK_NAME {
            get {
                return ResourceManager.GetString("END_CONDITION_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string FIT_CLOSE {
            get {
                return ResourceManager.GetString("FIT_CLOSE", resourceCulture);
            }
        }
        
        internal static string FIT_LINK_NAME {
            get {
                return ResourceManager.GetString("FIT_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string FIT_LOOSE {
            get {
                return ResourceManager.GetString("FIT_LOOSE", resourceCulture);
            }
        }
        
        internal static string FIT_NORMAL {
            get {
                return ResourceManager.GetString("FIT_NORMAL", resourceCulture);
            }
        }
        
        internal static string HEAD_CLEARANCE {
            get {
                return ResourceManager.GetString("HEAD_CLEARANCE", resourceCulture);
            }
        }
        
        internal static string HOLE_DEPTH_LINK_NAME {
            get {
                return ResourceManager.GetString("HOLE_DEPTH_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string HOLE_DIAMETER_LINK_NAME {
            get {
                return ResourceManager.GetString("HOLE_DIAMETER_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string HOLE_NAME {
            get {
                return ResourceManager.GetString("HOLE_NAME", resourceCulture);
            }
        }
        
        internal static string lblMsg1 {
            get {
                return ResourceManager.GetString("lblMsg1", resourceCulture);
            }
        }
        
        internal static string lblMsg2 {
            get {
                return ResourceManager.GetString("lblMsg2", resourceCulture);
            }
        }
        
        internal static string lblMsg3 {
            get {
                return ResourceManager.GetString("lblMsg3", resourceCulture);
            }
        }
        
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
        
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        internal static string MSG_023 {
            get {
                return ResourceManager.GetString("MSG_023", resourceCulture);
            }
        }
        
        internal static string MSG_024 {
            get {
                return ResourceManager.GetString("MSG_024", resourceCulture);
            }
        }
        
        internal static string MSG_025 {
            get {
                return ResourceManager.GetString("MSG_025", resourceCulture);
            }
        }
        
        internal static string MSG_026 {
            get {
                return ResourceManager.GetString("MSG_026", resourceCulture);
            }
        }
        
        internal static string MSG_027 {
            get {
                return ResourceManager.GetString("MSG_027", resourceCulture);
            }
        }
        
        internal static string MSG_028 {
            get {
                return ResourceManager.GetString("MSG_028", resourceCulture);
            }
        }
        
        internal static string MSG_029 {
            get {
                return ResourceManager.GetString("MSG_029", resourceCulture);
            }
        }
        
        internal static string MSG_030 {
            get {
                return ResourceManager.GetString("MSG_030", resourceCulture);
            }
        }
        
        internal static string MSG_031 {
            get {
                return ResourceManager.GetString("MSG_031", resourceCulture);
            }
        }
        
        internal static string MSG_032 {
            get {
                return ResourceManager.GetString("MSG_032", resourceCulture);
            }
        }
        
        internal static string MSG_033 {
            get {
                return ResourceManager.GetString("MSG_033", resourceCulture);
            }
        }
        
        internal static string MSG_034 {
            get {
                return ResourceManager.GetString("MSG_034", resourceCulture);
            }
        }
        
        internal static string MSG_035 {
            get {
                return ResourceManager.GetString("MSG_035", resourceCulture);
            }
        }
        
        internal static string MSG_036 {
            get {
                return ResourceManager.GetString("MSG_036", resourceCulture);
            }
        }
        
        internal static string MSG_037 {
            get {
                return ResourceManager.GetString("MSG_037", resourceCulture);
            }
        }
        
        internal static string MSG_038 {
            get {
                return ResourceManager.GetString("MSG_038", resourceCulture);
            }
        }
        
        internal static string MSG_039 {
            get {
                return ResourceManager.GetString("MSG_039", resourceCulture);
            }
        }
        
        internal static string MSG_040 {
            get {
                return ResourceManager.GetString("MSG_040", resourceCulture);
            }
        }
        
        internal static string MSG_041 {
            get {
                return ResourceManager.GetString("MSG_041", resourceCulture);
            }
        }
        
        internal static string ofd_Filter {
            get {
                return ResourceManager.GetString("ofd_Filter", resourceCulture);
            }
        }
        
        internal static string ofd_Title {
            get {
                return ResourceManager.GetString("ofd_Title", resourceCulture);
            }
        }
        
        internal static string RENBAN {
            get {
                return ResourceManager.GetString("RENBAN", resourceCulture);
            }
        }
        
        internal static string SIZE_LINK_NAME {
            get {
                return ResourceManager.GetString("SIZE_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string STANDARD_LINK_NAME {
            get {
                return ResourceManager.GetString("STANDARD_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string TAP_NAME {
            get {
                return ResourceManager.GetString("TAP_NAME", resourceCulture);
            }
        }
        
        internal static string THREAD_DEPTH_LINK_NAME {
            get {
                return ResourceManager.GetString("THREAD_DEPTH_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string THREAD_TYPE_LINK_NAME {
            get {
                return ResourceManager.GetString("THREAD_TYPE_LINK_NAME", resourceCulture);
            }
        }
        
        internal static string TYP_ALL_DRILL_SIZES {
            get {
                return ResourceManager.GetString("TYP_ALL_DRILL_SIZES", resourceCulture);
            }
        }
        
        internal static string TYP_BOTTOMING_TAPPED {
            get {
                return ResourceManager.GetString("TYP_BOTTOMING_TAPPED", resourceCulture);
            }
        }
        
        internal static string TYP_CROSS_CTSK_JIS_P2 {
            get {
                return ResourceManager.GetString("TYP_CROSS_CTSK_JIS_P2", resourceCulture);
            }
        }
        
        internal static string TYP_CROSS_CTSK_JIS_P4 {
            get {
                return ResourceManager.GetString("TYP_CROSS_CTSK_JIS_P4", resourceCulture);
            }
        }
        
        internal static string TYP_CTSK_ISO_10642 {
            get {
                return ResourceManager.GetString("TYP_CTSK_ISO_10642", resourceCulture);
            }
        }
        
        internal static string TYP_CTSK_ISO_7046 {
            get {
                return ResourceManager.GetString("TYP_CTSK_ISO_7046", resourceCulture);
            }
        }
        
        internal static string TYP_CTSK_ISO_7047 {
            get {
                return ResourceManager.GetString("TYP_CTSK_ISO_7047", resourceCulture);
            }
        }
        
        internal static string TYP_DIRECT_PIPE_TAPPED {
            get {
                return ResourceManager.GetString("TYP_DIRECT_PIPE_TAPPED", resourceCulture);
            }
        }
        
        internal static string TYP_DRILL_SIZES {
            get {
                return ResourceManager.GetString("TYP_DRILL_SIZES", resourceCulture);
            }
        }
        
        internal static string TYP_FLAT_HEAD_100 {
            get {
                return ResourceManager.GetString("TYP_FLAT_HEAD_100", resourceCulture);
            }
        }
        
        internal static string TYP_FLAT_HEAD_82 {
            get {
                return ResourceManager.GetString("TYP_FLAT_HEAD_82", resourceCulture);
            }
        }
        
        internal static string TYP_FRANCTIONAL_DRILL_SIZES {
            get {
                return ResourceManager.GetString("TYP_FRANCTIONAL_DRILL_SIZES", resourceCulture);
            }
        }
        
        internal static string TYP_HELICOIL_TAP_DRILLS {
            get {
                return ResourceManager.GetString("TYP_HELICOIL_TAP_DRILLS", resourceCulture);
            }
        }
        
        internal static string TYP_LETTER_DRILL_SIZES {
            get {
                return ResourceManager.GetString("TYP_LETTER_DRILL_SIZES", resourceCulture);
            }
        }
        
        internal static string TYP_NUMBER_DRILL_SIZES {
            get {
                return ResourceManager.GetString("TYP_NUMBER_DRILL_SIZES", resourceCulture);
            }
        }
        
        internal static string TYP_OVAL_HEAD {
            get {
                return ResourceManager.GetString("TYP_OVAL_HEAD", resourceCulture);
            }
        }
        
        internal static string TYP_PIPE_TAP_DRILLS {
            get {
                return ResourceManager.GetString("TYP_PIPE_TAP_DRILLS", resourceCulture);
            }
        }
        
        internal static string TYP_SCREW_CLEARANCES {
            get {
                return ResourceManager.GetString("TYP_SCREW_CLEARANCES", resourceCulture);
            }
        }
        
        internal static string TYP_SOCKET_SCREW {
            get {
                return ResourceManager.GetString("TYP_SOCKET_SCREW", resourceCulture);
            }
        }
        
        internal static string TYP_STRAIGHT_PIPE_TAPPED {
            get {
                return ResourceManager.GetString("TYP_STRAIGHT_PIPE_TAPPED", resourceCulture);
            }
        }
        
        internal static string TYP_TAP_DRILLS {
            get {
                return ResourceManager.GetString("TYP_TAP_DRILLS", resourceCulture);
            }
        }
        
        internal static string TYP_TAPPED_HOLE {
            get {
                return ResourceManager.GetString("TYP_TAPPED_HOLE", resourceCulture);
            }
        }
        
        internal static string TYPE_LINK_NAME {
            get {
                return ResourceManager.GetString("TYPE_LINK_NAME", resourceCulture);
            }
        }
    }
}
