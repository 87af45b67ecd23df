namespace BRIVIMEX.ES.SWAT.RegistMaterial.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動的に生成されました
    // クラスのメンバーを追加または削除する必要がある場合は、.ResX ファイルを編集し、
    // /str オプションを指定して ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.RegistMaterial.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   「材料プロパティ」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLG_001 {
            get {
                return ResourceManager.GetString("DLG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「バージョン情報」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLG_002 {
            get {
                return ResourceManager.GetString("DLG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「複製」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLG_003 {
            get {
                return ResourceManager.GetString("DLG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ボタン一括登録 」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料名」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_001 {
            get {
                return ResourceManager.GetString("LST_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「密度」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_002 {
            get {
                return ResourceManager.GetString("LST_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「流れ表示色」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_003 {
            get {
                return ResourceManager.GetString("LST_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「彈性率」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_004 {
            get {
                return ResourceManager.GetString("LST_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「熱膨張係数」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_005 {
            get {
                return ResourceManager.GetString("LST_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「比熱」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_006 {
            get {
                return ResourceManager.GetString("LST_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ポアソン比」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_007 {
            get {
                return ResourceManager.GetString("LST_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「弾力率」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_008 {
            get {
                return ResourceManager.GetString("LST_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「熱伝導度」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_009 {
            get {
                return ResourceManager.GetString("LST_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「引っ張り強度」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_010 {
            get {
                return ResourceManager.GetString("LST_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「圧縮強度」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_011 {
            get {
                return ResourceManager.GetString("LST_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「引っ張り降伏点」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_012 {
            get {
                return ResourceManager.GetString("LST_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「圧縮降伏点」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_013 {
            get {
                return ResourceManager.GetString("LST_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「着色可能」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_014 {
            get {
                return ResourceManager.GetString("LST_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料選択ＰＲ」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_015 {
            get {
                return ResourceManager.GetString("LST_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料特性」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_016 {
            get {
                return ResourceManager.GetString("LST_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「質量歩留り率」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_017 {
            get {
                return ResourceManager.GetString("LST_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_018 {
            get {
                return ResourceManager.GetString("LST_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「イオウ」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_019 {
            get {
                return ResourceManager.GetString("LST_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_020 {
            get {
                return ResourceManager.GetString("LST_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「シリコン」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_021 {
            get {
                return ResourceManager.GetString("LST_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素３」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_022 {
            get {
                return ResourceManager.GetString("LST_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「マンガン」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_023 {
            get {
                return ResourceManager.GetString("LST_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素４」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_024 {
            get {
                return ResourceManager.GetString("LST_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「窒素」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_025 {
            get {
                return ResourceManager.GetString("LST_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素５」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_026 {
            get {
                return ResourceManager.GetString("LST_026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「リン」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_027 {
            get {
                return ResourceManager.GetString("LST_027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素６」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_028 {
            get {
                return ResourceManager.GetString("LST_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ニッケル」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_029 {
            get {
                return ResourceManager.GetString("LST_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素７」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_030 {
            get {
                return ResourceManager.GetString("LST_030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「クロム」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_031 {
            get {
                return ResourceManager.GetString("LST_031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素８」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_032 {
            get {
                return ResourceManager.GetString("LST_032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「バナジウム」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_033 {
            get {
                return ResourceManager.GetString("LST_033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１３」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_034 {
            get {
                return ResourceManager.GetString("LST_034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「アルミニウム」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_035 {
            get {
                return ResourceManager.GetString("LST_035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素８２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_036 {
            get {
                return ResourceManager.GetString("LST_036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「鉛」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_037 {
            get {
                return ResourceManager.GetString("LST_037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素７４」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_038 {
            get {
                return ResourceManager.GetString("LST_038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「タングステン」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_039 {
            get {
                return ResourceManager.GetString("LST_039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素４２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_040 {
            get {
                return ResourceManager.GetString("LST_040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「モリブデン」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_041 {
            get {
                return ResourceManager.GetString("LST_041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２５」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_042 {
            get {
                return ResourceManager.GetString("LST_042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「コバルト」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_043 {
            get {
                return ResourceManager.GetString("LST_043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２７」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_044 {
            get {
                return ResourceManager.GetString("LST_044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ニオブ」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_045 {
            get {
                return ResourceManager.GetString("LST_045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素４１」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_046 {
            get {
                return ResourceManager.GetString("LST_046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「銅」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_047 {
            get {
                return ResourceManager.GetString("LST_047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２９」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_048 {
            get {
                return ResourceManager.GetString("LST_048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「カーボン」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_049 {
            get {
                return ResourceManager.GetString("LST_049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素６」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_050 {
            get {
                return ResourceManager.GetString("LST_050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素７」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_051 {
            get {
                return ResourceManager.GetString("LST_051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素８」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_052 {
            get {
                return ResourceManager.GetString("LST_052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素９」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_053 {
            get {
                return ResourceManager.GetString("LST_053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１０」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_054 {
            get {
                return ResourceManager.GetString("LST_054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１１」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_055 {
            get {
                return ResourceManager.GetString("LST_055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_056 {
            get {
                return ResourceManager.GetString("LST_056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１３」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_057 {
            get {
                return ResourceManager.GetString("LST_057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１４」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_058 {
            get {
                return ResourceManager.GetString("LST_058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１５」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_059 {
            get {
                return ResourceManager.GetString("LST_059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１６」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_060 {
            get {
                return ResourceManager.GetString("LST_060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１７」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_061 {
            get {
                return ResourceManager.GetString("LST_061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１８」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_062 {
            get {
                return ResourceManager.GetString("LST_062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１９」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_063 {
            get {
                return ResourceManager.GetString("LST_063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２０」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_064 {
            get {
                return ResourceManager.GetString("LST_064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２１」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_065 {
            get {
                return ResourceManager.GetString("LST_065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_066 {
            get {
                return ResourceManager.GetString("LST_066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２３」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_067 {
            get {
                return ResourceManager.GetString("LST_067", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２４」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_068 {
            get {
                return ResourceManager.GetString("LST_068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２５」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_069 {
            get {
                return ResourceManager.GetString("LST_069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「成形手法」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_070 {
            get {
                return ResourceManager.GetString("LST_070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「リサイクルマーク」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_071 {
            get {
                return ResourceManager.GetString("LST_071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「塗装可否」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_072 {
            get {
                return ResourceManager.GetString("LST_072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「表面処理」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_073 {
            get {
                return ResourceManager.GetString("LST_073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「表面処理」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_074 {
            get {
                return ResourceManager.GetString("LST_074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料比重(ρ)」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_075 {
            get {
                return ResourceManager.GetString("LST_075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料表面色(RGB)」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_076 {
            get {
                return ResourceManager.GetString("LST_076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料名」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_077 {
            get {
                return ResourceManager.GetString("LST_077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料単価」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_078 {
            get {
                return ResourceManager.GetString("LST_078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Youngの率(E)」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_079 {
            get {
                return ResourceManager.GetString("LST_079", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「熱膨張係数」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_080 {
            get {
                return ResourceManager.GetString("LST_080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「複製する材料PRを選択」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_081 {
            get {
                return ResourceManager.GetString("LST_081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料比熱(C)」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_082 {
            get {
                return ResourceManager.GetString("LST_082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Poissionの比(ν)」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_083 {
            get {
                return ResourceManager.GetString("LST_083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「せん断弾性係数」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_084 {
            get {
                return ResourceManager.GetString("LST_084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「熱伝導率(k)」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_085 {
            get {
                return ResourceManager.GetString("LST_085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「引張り強さ」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_086 {
            get {
                return ResourceManager.GetString("LST_086", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「圧縮強度」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_087 {
            get {
                return ResourceManager.GetString("LST_087", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「引張り降伏強度」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_088 {
            get {
                return ResourceManager.GetString("LST_088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「圧縮降伏強度」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_089 {
            get {
                return ResourceManager.GetString("LST_089", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「素材区分」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_090 {
            get {
                return ResourceManager.GetString("LST_090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「色選択可能」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_091 {
            get {
                return ResourceManager.GetString("LST_091", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料選択ＰＲ」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_092 {
            get {
                return ResourceManager.GetString("LST_092", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料特性」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_093 {
            get {
                return ResourceManager.GetString("LST_093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料ランク」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_094 {
            get {
                return ResourceManager.GetString("LST_094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「質量歩留まり」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_095 {
            get {
                return ResourceManager.GetString("LST_095", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_096 {
            get {
                return ResourceManager.GetString("LST_096", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_097 {
            get {
                return ResourceManager.GetString("LST_097", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素３」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_098 {
            get {
                return ResourceManager.GetString("LST_098", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素４」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_099 {
            get {
                return ResourceManager.GetString("LST_099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素５」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_100 {
            get {
                return ResourceManager.GetString("LST_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素６」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_101 {
            get {
                return ResourceManager.GetString("LST_101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素７」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_102 {
            get {
                return ResourceManager.GetString("LST_102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素８」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_103 {
            get {
                return ResourceManager.GetString("LST_103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素９」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_104 {
            get {
                return ResourceManager.GetString("LST_104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１０」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_105 {
            get {
                return ResourceManager.GetString("LST_105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１１」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_106 {
            get {
                return ResourceManager.GetString("LST_106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_107 {
            get {
                return ResourceManager.GetString("LST_107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１３」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_108 {
            get {
                return ResourceManager.GetString("LST_108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１４」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_109 {
            get {
                return ResourceManager.GetString("LST_109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１５」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_110 {
            get {
                return ResourceManager.GetString("LST_110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１６」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_111 {
            get {
                return ResourceManager.GetString("LST_111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１７」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_112 {
            get {
                return ResourceManager.GetString("LST_112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１８」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_113 {
            get {
                return ResourceManager.GetString("LST_113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１９」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_114 {
            get {
                return ResourceManager.GetString("LST_114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２０」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_115 {
            get {
                return ResourceManager.GetString("LST_115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２１」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_116 {
            get {
                return ResourceManager.GetString("LST_116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２２」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_117 {
            get {
                return ResourceManager.GetString("LST_117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２３」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_118 {
            get {
                return ResourceManager.GetString("LST_118", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２４」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_119 {
            get {
                return ResourceManager.GetString("LST_119", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２５」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_120 {
            get {
                return ResourceManager.GetString("LST_120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ボタン一括登録」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_121 {
            get {
                return ResourceManager.GetString("LST_121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料名が既存のプロパティと重複します。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ＰＲ」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「更新する材料を選択してください。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ボタン一括登録」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料マスタファイルが編集中になっています。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料名が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「密度が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「流れ表示色が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「彈性率が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「熱膨張係数が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「比熱が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ポアソン比が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「弾力率が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「熱伝導度が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「引っ張り強度が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「圧縮強度が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「引っ張り降伏点が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_017 {
            get {
                return ResourceManager.GetString("MSG_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「圧縮降伏点が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_018 {
            get {
                return ResourceManager.GetString("MSG_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「着色可能が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_019 {
            get {
                return ResourceManager.GetString("MSG_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料選択ＰＲが未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_020 {
            get {
                return ResourceManager.GetString("MSG_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「材料特性が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_021 {
            get {
                return ResourceManager.GetString("MSG_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「質量歩留り率が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_022 {
            get {
                return ResourceManager.GetString("MSG_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_023 {
            get {
                return ResourceManager.GetString("MSG_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_024 {
            get {
                return ResourceManager.GetString("MSG_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素３が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_025 {
            get {
                return ResourceManager.GetString("MSG_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素４が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_026 {
            get {
                return ResourceManager.GetString("MSG_026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素５が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_027 {
            get {
                return ResourceManager.GetString("MSG_027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素６が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_028 {
            get {
                return ResourceManager.GetString("MSG_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素７が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_029 {
            get {
                return ResourceManager.GetString("MSG_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素８が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_030 {
            get {
                return ResourceManager.GetString("MSG_030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１３が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_031 {
            get {
                return ResourceManager.GetString("MSG_031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素８２が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_032 {
            get {
                return ResourceManager.GetString("MSG_032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素７４が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_033 {
            get {
                return ResourceManager.GetString("MSG_033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素４２が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_034 {
            get {
                return ResourceManager.GetString("MSG_034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２５が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_035 {
            get {
                return ResourceManager.GetString("MSG_035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２７が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_036 {
            get {
                return ResourceManager.GetString("MSG_036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素４１が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_037 {
            get {
                return ResourceManager.GetString("MSG_037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２９が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_038 {
            get {
                return ResourceManager.GetString("MSG_038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素９が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_039 {
            get {
                return ResourceManager.GetString("MSG_039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１０が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_040 {
            get {
                return ResourceManager.GetString("MSG_040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１１が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_041 {
            get {
                return ResourceManager.GetString("MSG_041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１２が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_042 {
            get {
                return ResourceManager.GetString("MSG_042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１４が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_043 {
            get {
                return ResourceManager.GetString("MSG_043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１５が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_044 {
            get {
                return ResourceManager.GetString("MSG_044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１６が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_045 {
            get {
                return ResourceManager.GetString("MSG_045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１７が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_046 {
            get {
                return ResourceManager.GetString("MSG_046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１８が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_047 {
            get {
                return ResourceManager.GetString("MSG_047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素１９が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_048 {
            get {
                return ResourceManager.GetString("MSG_048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２０が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_049 {
            get {
                return ResourceManager.GetString("MSG_049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２１が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_050 {
            get {
                return ResourceManager.GetString("MSG_050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２２が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_051 {
            get {
                return ResourceManager.GetString("MSG_051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「要素２３が未指定です。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_052 {
            get {
                return ResourceManager.GetString("MSG_052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「リスト生成に失敗しました。」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_053 {
            get {
                return ResourceManager.GetString("MSG_053", resourceCulture);
            }
        }
    }
}
