namespace BRIVIMEX.ES.EPDM.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.EPDM.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string APP_001 {
            get {
                return ResourceManager.GetString("APP_001", resourceCulture);
            }
        }
        
        internal static string APP_002 {
            get {
                return ResourceManager.GetString("APP_002", resourceCulture);
            }
        }
        
        internal static string APP_003 {
            get {
                return ResourceManager.GetString("APP_003", resourceCulture);
            }
        }
        
        internal static string APP_004 {
            get {
                return ResourceManager.GetString("APP_004", resourceCulture);
            }
        }
        
        internal static string APP_005 {
            get {
                return ResourceManager.GetString("APP_005", resourceCulture);
            }
        }
        
        internal static string APP_006 {
            get {
                return ResourceManager.GetString("APP_006", resourceCulture);
            }
        }
        
        internal static string APP_007 {
            get {
                return ResourceManager.GetString("APP_007", resourceCulture);
            }
        }
        
        internal static string APP_008 {
            get {
                return ResourceManager.GetString("APP_008", resourceCulture);
            }
        }
        
        internal static string APP_009 {
            get {
                return ResourceManager.GetString("APP_009", resourceCulture);
            }
        }
        
        internal static string APP_010 {
            get {
                return ResourceManager.GetString("APP_010", resourceCulture);
            }
        }
        
        internal static string AssemblyInfoOutput_001 {
            get {
                return ResourceManager.GetString("AssemblyInfoOutput_001", resourceCulture);
            }
        }
        
        internal static string AssemblyInfoOutput_002 {
            get {
                return ResourceManager.GetString("AssemblyInfoOutput_002", resourceCulture);
            }
        }
        
        internal static string AssemblyInfoOutput_003 {
            get {
                return ResourceManager.GetString("AssemblyInfoOutput_003", resourceCulture);
            }
        }
        
        internal static string AssemblyInfoOutput_004 {
            get {
                return ResourceManager.GetString("AssemblyInfoOutput_004", resourceCulture);
            }
        }
        
        internal static string AssemblyInfoOutput_005 {
            get {
                return ResourceManager.GetString("AssemblyInfoOutput_005", resourceCulture);
            }
        }
        
        internal static string AssemblyInfoOutput_006 {
            get {
                return ResourceManager.GetString("AssemblyInfoOutput_006", resourceCulture);
            }
        }
        
        internal static string AssemblyInfoOutput_007 {
            get {
                return ResourceManager.GetString("AssemblyInfoOutput_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BtnToolbarHot {
            get {
                object obj = ResourceManager.GetObject("BtnToolbarHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BtnToolbarNormal {
            get {
                object obj = ResourceManager.GetObject("BtnToolbarNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CHK_001 {
            get {
                return ResourceManager.GetString("CHK_001", resourceCulture);
            }
        }
        
        internal static string CHK_002 {
            get {
                return ResourceManager.GetString("CHK_002", resourceCulture);
            }
        }
        
        internal static string CHK_003 {
            get {
                return ResourceManager.GetString("CHK_003", resourceCulture);
            }
        }
        
        internal static string CHK_004 {
            get {
                return ResourceManager.GetString("CHK_004", resourceCulture);
            }
        }
        
        internal static string CHK_005 {
            get {
                return ResourceManager.GetString("CHK_005", resourceCulture);
            }
        }
        
        internal static string CHK_006 {
            get {
                return ResourceManager.GetString("CHK_006", resourceCulture);
            }
        }
        
        internal static string CHK_007 {
            get {
                return ResourceManager.GetString("CHK_007", resourceCulture);
            }
        }
        
        internal static string CHK_008 {
            get {
                return ResourceManager.GetString("CHK_008", resourceCulture);
            }
        }
        
        internal static string CHK_009 {
            get {
                return ResourceManager.GetString("CHK_009", resourceCulture);
            }
        }
        
        internal static string CMB_001 {
            get {
                return ResourceManager.GetString("CMB_001", resourceCulture);
            }
        }
        
        internal static string CMB_002 {
            get {
                return ResourceManager.GetString("CMB_002", resourceCulture);
            }
        }
        
        internal static string CMB_003 {
            get {
                return ResourceManager.GetString("CMB_003", resourceCulture);
            }
        }
        
        internal static string CMB_004 {
            get {
                return ResourceManager.GetString("CMB_004", resourceCulture);
            }
        }
        
        internal static string DGV_001 {
            get {
                return ResourceManager.GetString("DGV_001", resourceCulture);
            }
        }
        
        internal static string DGV_002 {
            get {
                return ResourceManager.GetString("DGV_002", resourceCulture);
            }
        }
        
        internal static string DGV_003 {
            get {
                return ResourceManager.GetString("DGV_003", resourceCulture);
            }
        }
        
        internal static string DGV_004 {
            get {
                return ResourceManager.GetString("DGV_004", resourceCulture);
            }
        }
        
        internal static string DGV_005 {
            get {
                return ResourceManager.GetString("DGV_005", resourceCulture);
            }
        }
        
        internal static string DGV_006 {
            get {
                return ResourceManager.GetString("DGV_006", resourceCulture);
            }
        }
        
        internal static string DLG_001 {
            get {
                return ResourceManager.GetString("DLG_001", resourceCulture);
            }
        }
        
        internal static string DLG_002 {
            get {
                return ResourceManager.GetString("DLG_002", resourceCulture);
            }
        }
        
        internal static string DLG_003 {
            get {
                return ResourceManager.GetString("DLG_003", resourceCulture);
            }
        }
        
        internal static string DLG_004 {
            get {
                return ResourceManager.GetString("DLG_004", resourceCulture);
            }
        }
        
        internal static string DLG_005 {
            get {
                return ResourceManager.GetString("DLG_005", resourceCulture);
            }
        }
        
        internal static string DLG_006 {
            get {
                return ResourceManager.GetString("DLG_006", resourceCulture);
            }
        }
        
        internal static string DLG_007 {
            get {
                return ResourceManager.GetString("DLG_007", resourceCulture);
            }
        }
        
        internal static string DLG_008 {
            get {
                return ResourceManager.GetString("DLG_008", resourceCulture);
            }
        }
        
        internal static string DLG_009 {
            get {
                return ResourceManager.GetString("DLG_009", resourceCulture);
            }
        }
        
        internal static string DLG_010 {
            get {
                return ResourceManager.GetString("DLG_010", resourceCulture);
            }
        }
        
        internal static string DMLICENSE_NOT_FOUND {
            get {
                return ResourceManager.GetString("DMLICENSE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string DMLICENSE_NOT_GET_DOCUMENT {
            get {
                return ResourceManager.GetString("DMLICENSE_NOT_GET_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string DMLICENSE_NOT_WRONG {
            get {
                return ResourceManager.GetString("DMLICENSE_NOT_WRONG", resourceCulture);
            }
        }
        
        internal static string EDM_001 {
            get {
                return ResourceManager.GetString("EDM_001", resourceCulture);
            }
        }
        
        internal static string EDM_002 {
            get {
                return ResourceManager.GetString("EDM_002", resourceCulture);
            }
        }
        
        internal static string EDM_003 {
            get {
                return ResourceManager.GetString("EDM_003", resourceCulture);
            }
        }
        
        internal static string LOG_001 {
            get {
                return ResourceManager.GetString("LOG_001", resourceCulture);
            }
        }
        
        internal static string LOG_002 {
            get {
                return ResourceManager.GetString("LOG_002", resourceCulture);
            }
        }
        
        internal static string LOG_003 {
            get {
                return ResourceManager.GetString("LOG_003", resourceCulture);
            }
        }
        
        internal static string LOG_004 {
            get {
                return ResourceManager.GetString("LOG_004", resourceCulture);
            }
        }
        
        internal static string LOG_005 {
            get {
                return ResourceManager.GetString("LOG_005", resourceCulture);
            }
        }
        
        internal static string LOG_006 {
            get {
                return ResourceManager.GetString("LOG_006", resourceCulture);
            }
        }
        
        internal static string LOG_007 {
            get {
                return ResourceManager.GetString("LOG_007", resourceCulture);
            }
        }
        
        internal static string LOG_008 {
            get {
                return ResourceManager.GetString("LOG_008", resourceCulture);
            }
        }
        
        internal static string LOG_009 {
            get {
                return ResourceManager.GetString("LOG_009", resourceCulture);
            }
        }
        
        internal static string LOG_010 {
            get {
                return ResourceManager.GetString("LOG_010", resourceCulture);
            }
        }
        
        internal static string LOG_011 {
            get {
                return ResourceManager.GetString("LOG_011", resourceCulture);
            }
        }
        
        internal static string LOG_012 {
            get {
                return ResourceManager.GetString("LOG_012", resourceCulture);
            }
        }
        
        internal static string LOG_013 {
            get {
                return ResourceManager.GetString("LOG_013", resourceCulture);
            }
        }
        
        internal static string LOG_014 {
            get {
                return ResourceManager.GetString("LOG_014", resourceCulture);
            }
        }
        
        internal static string LOG_015 {
            get {
                return ResourceManager.GetString("LOG_015", resourceCulture);
            }
        }
        
        internal static string LOG_016 {
            get {
                return ResourceManager.GetString("LOG_016", resourceCulture);
            }
        }
        
        internal static string LOG_017 {
            get {
                return ResourceManager.GetString("LOG_017", resourceCulture);
            }
        }
        
        internal static string LOG_018 {
            get {
                return ResourceManager.GetString("LOG_018", resourceCulture);
            }
        }
        
        internal static string MACHINE_GUID_FILE_FILTER {
            get {
                return ResourceManager.GetString("MACHINE_GUID_FILE_FILTER", resourceCulture);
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
        
        internal static string MSG_042 {
            get {
                return ResourceManager.GetString("MSG_042", resourceCulture);
            }
        }
        
        internal static string MSG_043 {
            get {
                return ResourceManager.GetString("MSG_043", resourceCulture);
            }
        }
        
        internal static string MSG_044 {
            get {
                return ResourceManager.GetString("MSG_044", resourceCulture);
            }
        }
        
        internal static string MSG_045 {
            get {
                return ResourceManager.GetString("MSG_045", resourceCulture);
            }
        }
        
        internal static string MSG_046 {
            get {
                return ResourceManager.GetString("MSG_046", resourceCulture);
            }
        }
        
        internal static string MSG_047 {
            get {
                return ResourceManager.GetString("MSG_047", resourceCulture);
            }
        }
        
        internal static string MSG_048 {
            get {
                return ResourceManager.GetString("MSG_048", resourceCulture);
            }
        }
        
        internal static string MSG_049 {
            get {
                return ResourceManager.GetString("MSG_049", resourceCulture);
            }
        }
        
        internal static string MSG_050 {
            get {
                return ResourceManager.GetString("MSG_050", resourceCulture);
            }
        }
        
        internal static string MSG_051 {
            get {
                return ResourceManager.GetString("MSG_051", resourceCulture);
            }
        }
        
        internal static string MSG_052 {
            get {
                return ResourceManager.GetString("MSG_052", resourceCulture);
            }
        }
        
        internal static string MSG_053 {
            get {
                return ResourceManager.GetString("MSG_053", resourceCulture);
            }
        }
        
        internal static string MSG_054 {
            get {
                return ResourceManager.GetString("MSG_054", resourceCulture);
            }
        }
        
        internal static string MSG_055 {
            get {
                return ResourceManager.GetString("MSG_055", resourceCulture);
            }
        }
        
        internal static string MSG_056 {
            get {
                return ResourceManager.GetString("MSG_056", resourceCulture);
            }
        }
        
        internal static string MSG_057 {
            get {
                return ResourceManager.GetString("MSG_057", resourceCulture);
            }
        }
        
        internal static string MSG_058 {
            get {
                return ResourceManager.GetString("MSG_058", resourceCulture);
            }
        }
        
        internal static string MSG_059 {
            get {
                return ResourceManager.GetString("MSG_059", resourceCulture);
            }
        }
        
        internal static string MSG_060 {
            get {
                return ResourceManager.GetString("MSG_060", resourceCulture);
            }
        }
        
        internal static string MSG_061 {
            get {
                return ResourceManager.GetString("MSG_061", resourceCulture);
            }
        }
        
        internal static string MSG_062 {
            get {
                return ResourceManager.GetString("MSG_062", resourceCulture);
            }
        }
        
        internal static string MSG_063 {
            get {
                return ResourceManager.GetString("MSG_063", resourceCulture);
            }
        }
        
        internal static string MSG_064 {
            get {
                return ResourceManager.GetString("MSG_064", resourceCulture);
            }
        }
        
        internal static string MSG_065 {
            get {
                return ResourceManager.GetString("MSG_065", resourceCulture);
            }
        }
        
        internal static string MSG_066 {
            get {
                return ResourceManager.GetString("MSG_066", resourceCulture);
            }
        }
        
        internal static string MSG_067 {
            get {
                return ResourceManager.GetString("MSG_067", resourceCulture);
            }
        }
        
        internal static string MSG_068 {
            get {
                return ResourceManager.GetString("MSG_068", resourceCulture);
            }
        }
        
        internal static string MSG_069 {
            get {
                return ResourceManager.GetString("MSG_069", resourceCulture);
            }
        }
        
        internal static string MSG_070 {
            get {
                return ResourceManager.GetString("MSG_070", resourceCulture);
            }
        }
        
        internal static string MSG_071 {
            get {
                return ResourceManager.GetString("MSG_071", resourceCulture);
            }
        }
        
        internal static string MSG_072 {
            get {
                return ResourceManager.GetString("MSG_072", resourceCulture);
            }
        }
        
        internal static string MSG_073 {
            get {
                return ResourceManager.GetString("MSG_073", resourceCulture);
            }
        }
        
        internal static string MSG_074 {
            get {
                return ResourceManager.GetString("MSG_074", resourceCulture);
            }
        }
        
        internal static string MSG_075 {
            get {
                return ResourceManager.GetString("MSG_075", resourceCulture);
            }
        }
        
        internal static string MSG_076 {
            get {
                return ResourceManager.GetString("MSG_076", resourceCulture);
            }
        }
        
        internal static string MSG_077 {
            get {
                return ResourceManager.GetString("MSG_077", resourceCulture);
            }
        }
        
        internal static string MSG_078 {
            get {
                return ResourceManager.GetString("MSG_078", resourceCulture);
            }
        }
        
        internal static string MSG_079 {
            get {
                return ResourceManager.GetString("MSG_079", resourceCulture);
            }
        }
        
        internal static string MSG_080 {
            get {
                return ResourceManager.GetString("MSG_080", resourceCulture);
            }
        }
        
        internal static string MSG_081 {
            get {
                return ResourceManager.GetString("MSG_081", resourceCulture);
            }
        }
        
        internal static string MSG_082 {
            get {
                return ResourceManager.GetString("MSG_082", resourceCulture);
            }
        }
        
        internal static string MSG_083 {
            get {
                return ResourceManager.GetString("MSG_083", resourceCulture);
            }
        }
        
        internal static string MSG_084 {
            get {
                return ResourceManager.GetString("MSG_084", resourceCulture);
            }
        }
        
        internal static string MSG_085 {
            get {
                return ResourceManager.GetString("MSG_085", resourceCulture);
            }
        }
        
        internal static string MSG_086 {
            get {
                return ResourceManager.GetString("MSG_086", resourceCulture);
            }
        }
        
        internal static string MSG_087 {
            get {
                return ResourceManager.GetString("MSG_087", resourceCulture);
            }
        }
        
        internal static string MSG_088 {
            get {
                return ResourceManager.GetString("MSG_088", resourceCulture);
            }
        }
        
        internal static string MSG_089 {
            get {
                return ResourceManager.GetString("MSG_089", resourceCulture);
            }
        }
        
        internal static string MSG_090 {
            get {
                return ResourceManager.GetString("MSG_090", resourceCulture);
            }
        }
        
        internal static string MSG_091 {
            get {
                return ResourceManager.GetString("MSG_091", resourceCulture);
            }
        }
        
        internal static string MSG_092 {
            get {
                return ResourceManager.GetString("MSG_092", resourceCulture);
            }
        }
        
        internal static string MSG_093 {
            get {
                return ResourceManager.GetString("MSG_093", resourceCulture);
            }
        }
        
        internal static string MSG_094 {
            get {
                return ResourceManager.GetString("MSG_094", resourceCulture);
            }
        }
        
        internal static string MSG_095 {
            get {
                return ResourceManager.GetString("MSG_095", resourceCulture);
            }
        }
        
        internal static string MSG_096 {
            get {
                return ResourceManager.GetString("MSG_096", resourceCulture);
            }
        }
        
        internal static string MSG_097 {
            get {
                return ResourceManager.GetString("MSG_097", resourceCulture);
            }
        }
        
        internal static string MSG_098 {
            get {
                return ResourceManager.GetString("MSG_098", resourceCulture);
            }
        }
        
        internal static string MSG_099 {
            get {
                return ResourceManager.GetString("MSG_099", resourceCulture);
            }
        }
        
        internal static string MSG_100 {
            get {
                return ResourceManager.GetString("MSG_100", resourceCulture);
            }
        }
        
        internal static string MSG_101 {
            get {
                return ResourceManager.GetString("MSG_101", resourceCulture);
            }
        }
        
        internal static string MSG_102 {
            get {
                return ResourceManager.GetString("MSG_102", resourceCulture);
            }
        }
        
        internal static string MSG_103 {
            get {
                return ResourceManager.GetString("MSG_103", resourceCulture);
            }
        }
        
        internal static string MSG_104 {
            get {
                return ResourceManager.GetString("MSG_104", resourceCulture);
            }
        }
        
        internal static string MSG_105 {
            get {
                return ResourceManager.GetString("MSG_105", resourceCulture);
            }
        }
        
        internal static string MSG_106 {
            get {
                return ResourceManager.GetString("MSG_106", resourceCulture);
            }
        }
        
        internal static string MSG_107 {
            get {
                return ResourceManager.GetString("MSG_107", resourceCulture);
            }
        }
        
        internal static string MSG_108 {
            get {
                return ResourceManager.GetString("MSG_108", resourceCulture);
            }
        }
        
        internal static string MSG_109 {
            get {
                return ResourceManager.GetString("MSG_109", resourceCulture);
            }
        }
        
        internal static string MSG_110 {
            get {
                return ResourceManager.GetString("MSG_110", resourceCulture);
            }
        }
        
        internal static string MSG_111 {
            get {
                return ResourceManager.GetString("MSG_111", resourceCulture);
            }
        }
        
        internal static string MSG_112 {
            get {
                return ResourceManager.GetString("MSG_112", resourceCulture);
            }
        }
        
        internal static string MSG_113 {
            get {
                return ResourceManager.GetString("MSG_113", resourceCulture);
            }
        }
        
        internal static string MSG_114 {
            get {
                return ResourceManager.GetString("MSG_114", resourceCulture);
            }
        }
        
        internal static string MSG_115 {
            get {
                return ResourceManager.GetString("MSG_115", resourceCulture);
            }
        }
        
        internal static string MSG_116 {
            get {
                return ResourceManager.GetString("MSG_116", resourceCulture);
            }
        }
        
        internal static string MSG_117 {
            get {
                return ResourceManager.GetString("MSG_117", resourceCulture);
            }
        }
        
        internal static string MSG_118 {
            get {
                return ResourceManager.GetString("MSG_118", resourceCulture);
            }
        }
        
        internal static string MSG_119 {
            get {
                return ResourceManager.GetString("MSG_119", resourceCulture);
            }
        }
        
        internal static string MSG_120 {
            get {
                return ResourceManager.GetString("MSG_120", resourceCulture);
            }
        }
        
        internal static string MSG_121 {
            get {
                return ResourceManager.GetString("MSG_121", resourceCulture);
            }
        }
        
        internal static string MSG_122 {
            get {
                return ResourceManager.GetString("MSG_122", resourceCulture);
            }
        }
        
        internal static string MSG_123 {
            get {
                return ResourceManager.GetString("MSG_123", resourceCulture);
            }
        }
        
        internal static string MSG_124 {
            get {
                return ResourceManager.GetString("MSG_124", resourceCulture);
            }
        }
        
        internal static string MSG_125 {
            get {
                return ResourceManager.GetString("MSG_125", resourceCulture);
            }
        }
        
        internal static string MSG_126 {
            get {
                return ResourceManager.GetString("MSG_126", resourceCulture);
            }
        }
        
        internal static string MSG_127 {
            get {
                return ResourceManager.GetString("MSG_127", resourceCulture);
            }
        }
        
        internal static string MSG_128 {
            get {
                return ResourceManager.GetString("MSG_128", resourceCulture);
            }
        }
        
        internal static string MSG_129 {
            get {
                return ResourceManager.GetString("MSG_129", resourceCulture);
            }
        }
        
        internal static string MSG_130 {
            get {
                return ResourceManager.GetString("MSG_130", resourceCulture);
            }
        }
        
        internal static string MSG_131 {
            get {
                return ResourceManager.GetString("MSG_131", resourceCulture);
            }
        }
        
        internal static string MSG_132 {
            get {
                return ResourceManager.GetString("MSG_132", resourceCulture);
            }
        }
        
        internal static string MSG_133 {
            get {
                return ResourceManager.GetString("MSG_133", resourceCulture);
            }
        }
        
        internal static string MSG_134 {
            get {
                return ResourceManager.GetString("MSG_134", resourceCulture);
            }
        }
        
        internal static string MSG_135 {
            get {
                return ResourceManager.GetString("MSG_135", resourceCulture);
            }
        }
        
        internal static string MSG_136 {
            get {
                return ResourceManager.GetString("MSG_136", resourceCulture);
            }
        }
        
        internal static string MSG_137 {
            get {
                return ResourceManager.GetString("MSG_137", resourceCulture);
            }
        }
        
        internal static string MSG_138 {
            get {
                return ResourceManager.GetString("MSG_138", resourceCulture);
            }
        }
        
        internal static string MSG_139 {
            get {
                return ResourceManager.GetString("MSG_139", resourceCulture);
            }
        }
        
        internal static string MSG_140 {
            get {
                return ResourceManager.GetString("MSG_140", resourceCulture);
            }
        }
        
        internal static string MSG_141 {
            get {
                return ResourceManager.GetString("MSG_141", resourceCulture);
            }
        }
        
        internal static string MSG_142 {
            get {
                return ResourceManager.GetString("MSG_142", resourceCulture);
            }
        }
        
        internal static string MSG_143 {
            get {
                return ResourceManager.GetString("MSG_143", resourceCulture);
            }
        }
        
        internal static string MSG_144 {
            get {
                return ResourceManager.GetString("MSG_144", resourceCulture);
            }
        }
        
        internal static string MSG_145 {
            get {
                return ResourceManager.GetString("MSG_145", resourceCulture);
            }
        }
        
        internal static string MSG_146 {
            get {
                return ResourceManager.GetString("MSG_146", resourceCulture);
            }
        }
        
        internal static string MSG_147 {
            get {
                return ResourceManager.GetString("MSG_147", resourceCulture);
            }
        }
        
        internal static string MSG_148 {
            get {
                return ResourceManager.GetString("MSG_148", resourceCulture);
            }
        }
        
        internal static string MSG_149 {
            get {
                return ResourceManager.GetString("MSG_149", resourceCulture);
            }
        }
        
        internal static string MSG_150 {
            get {
                return ResourceManager.GetString("MSG_150", resourceCulture);
            }
        }
        
        internal static string MSG_151 {
            get {
                return ResourceManager.GetString("MSG_151", resourceCulture);
            }
        }
        
        internal static string MSG_152 {
            get {
                return ResourceManager.GetString("MSG_152", resourceCulture);
            }
        }
        
        internal static string STR_001 {
            get {
                return ResourceManager.GetString("STR_001", resourceCulture);
            }
        }
        
        internal static string STR_002 {
            get {
                return ResourceManager.GetString("STR_002", resourceCulture);
            }
        }
        
        internal static string STR_003 {
            get {
                return ResourceManager.GetString("STR_003", resourceCulture);
            }
        }
        
        internal static string STR_004 {
            get {
                return ResourceManager.GetString("STR_004", resourceCulture);
            }
        }
        
        internal static string STR_005 {
            get {
                return ResourceManager.GetString("STR_005", resourceCulture);
            }
        }
        
        internal static string STR_006 {
            get {
                return ResourceManager.GetString("STR_006", resourceCulture);
            }
        }
        
        internal static string STR_007 {
            get {
                return ResourceManager.GetString("STR_007", resourceCulture);
            }
        }
        
        internal static string STR_008 {
            get {
                return ResourceManager.GetString("STR_008", resourceCulture);
            }
        }
        
        internal static string STR_009 {
            get {
                return ResourceManager.GetString("STR_009", resourceCulture);
            }
        }
        
        internal static string STR_010 {
            get {
                return ResourceManager.GetString("STR_010", resourceCulture);
            }
        }
        
        internal static string STR_011 {
            get {
                return ResourceManager.GetString("STR_011", resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string TITLE {
            get {
                return ResourceManager.GetString("TITLE", resourceCulture);
            }
        }
    }
}
