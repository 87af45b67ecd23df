namespace BRIVIMEX.ES.SWAT.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのクラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///   BRIVIMEX.ES.SWAT.Properties.ResourcesDescription を利用するクラスに似た型を調べます。 の文字列をすべてカルチャ情報と
        ///   現在のスレッドの CurrentUICulture プロパティを使用して検索します。
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName01。
        /// </summary>
        internal static string FuncName01 {
            get {
                return ResourceManager.GetString("FuncName01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName02.
        /// </summary>
        internal static string FuncName02 {
            get {
                return ResourceManager.GetString("FuncName02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName03.
        /// </summary>
        internal static string FuncName03 {
            get {
                return ResourceManager.GetString("FuncName03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName04.
        /// </summary>
        internal static string FuncName04 {
            get {
                return ResourceManager.GetString("FuncName04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName05.
        /// </summary>
        internal static string FuncName05 {
            get {
                return ResourceManager.GetString("FuncName05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName06.
        /// </summary>
        internal static string FuncName06 {
            get {
                return ResourceManager.GetString("FuncName06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName07.
        /// </summary>
        internal static string FuncName07 {
            get {
                return ResourceManager.GetString("FuncName07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName08.
        /// </summary>
        internal static string FuncName08 {
            get {
                return ResourceManager.GetString("FuncName08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName09.
        /// </summary>
        internal static string FuncName09 {
            get {
                return ResourceManager.GetString("FuncName09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName10.
        /// </summary>
        internal static string FuncName10 {
            get {
                return ResourceManager.GetString("FuncName10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName11.
        /// </summary>
        internal static string FuncName11 {
            get {
                return ResourceManager.GetString("FuncName11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName12.
        /// </summary>
        internal static string FuncName12 {
            get {
                return ResourceManager.GetString("FuncName12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName13.
        /// </summary>
        internal static string FuncName13 {
            get {
                return ResourceManager.GetString("FuncName13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName14.
        /// </summary>
        internal static string FuncName14 {
            get {
                return ResourceManager.GetString("FuncName14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName15.
        /// </summary>
        internal static string FuncName15 {
            get {
                return ResourceManager.GetString("FuncName15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName16.
        /// </summary>
        internal static string FuncName16 {
            get {
                return ResourceManager.GetString("FuncName16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName17.
        /// </summary>
        internal static string FuncName17 {
            get {
                return ResourceManager.GetString("FuncName17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName18.
        /// </summary>
        internal static string FuncName18 {
            get {
                return ResourceManager.GetString("FuncName18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName19.
        /// </summary>
        internal static string FuncName19 {
            get {
                return ResourceManager.GetString("FuncName19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName20.
        /// </summary>
        internal static string FuncName20 {
            get {
                return ResourceManager.GetString("FuncName20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName21.
        /// </summary>
        internal static string FuncName21 {
            get {
                return ResourceManager.GetString("FuncName21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName22.
        /// </summary>
        internal static string FuncName22 {
            get {
                return ResourceManager.GetString("FuncName22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName23.
        /// </summary>
        internal static string FuncName23 {
            get {
                return ResourceManager.GetString("FuncName23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName24.
        /// </summary>
        internal static string FuncName24 {
            get {
                return ResourceManager.GetString("FuncName24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName25.
        /// </summary>
        internal static string FuncName25 {
            get {
                return ResourceManager.GetString("FuncName25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName26.
        /// </summary>
        internal static string FuncName26 {
            get {
                return ResourceManager.GetString("FuncName26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName27.
        /// </summary>
        internal static string FuncName27 {
            get {
                return ResourceManager.GetString("FuncName27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName28.
        /// </summary>
        internal static string FuncName28 {
            get {
                return ResourceManager.GetString("FuncName28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName29.
        /// </summary>
        internal static string FuncName29 {
            get {
                return ResourceManager.GetString("FuncName29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName30.
        /// </summary>
        internal static string FuncName30 {
            get {
                return ResourceManager.GetString("FuncName30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName31.
        /// </summary>
        internal static string FuncName31 {
            get {
                return ResourceManager.GetString("FuncName31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName32.
        /// </summary>
        internal static string FuncName32 {
            get {
                return ResourceManager.GetString("FuncName32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName33.
        /// </summary>
        internal static string FuncName33 {
            get {
                return ResourceManager.GetString("FuncName33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName34.
        /// </summary>
        internal static string FuncName34 {
            get {
                return ResourceManager.GetString("FuncName34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName35.
        /// </summary>
        internal static string FuncName35 {
            get {
                return ResourceManager.GetString("FuncName35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName36.
        /// </summary>
        internal static string FuncName36 {
            get {
                return ResourceManager.GetString("FuncName36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName37.
        /// </summary>
        internal static string FuncName37 {
            get {
                return ResourceManager.GetString("FuncName37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName38.
        /// </summary>
        internal static string FuncName38 {
            get {
                return ResourceManager.GetString("FuncName38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName39.
        /// </summary>
        internal static string FuncName39 {
            get {
                return ResourceManager.GetString("FuncName39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName40.
        /// </summary>
        internal static string FuncName40 {
            get {
                return ResourceManager.GetString("FuncName40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName41.
        /// </summary>
        internal static string FuncName41 {
            get {
                return ResourceManager.GetString("FuncName41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName42.
        /// </summary>
        internal static string FuncName42 {
            get {
                return ResourceManager.GetString("FuncName42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName43.
        /// </summary>
        internal static string FuncName43 {
            get {
                return ResourceManager.GetString("FuncName43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName44.
        /// </summary>
        internal static string FuncName44 {
            get {
                return ResourceManager.GetString("FuncName44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName45.
        /// </summary>
        internal static string FuncName45 {
            get {
                return ResourceManager.GetString("FuncName45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName46.
        /// </summary>
        internal static string FuncName46 {
            get {
                return ResourceManager.GetString("FuncName46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName47.
        /// </summary>
        internal static string FuncName47 {
            get {
                return ResourceManager.GetString("FuncName47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName48.
        /// </summary>
        internal static string FuncName48 {
            get {
                return ResourceManager.GetString("FuncName48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName49.
        /// </summary>
        internal static string FuncName49 {
            get {
                return ResourceManager.GetString("FuncName49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName50.
        /// </summary>
        internal static string FuncName50 {
            get {
                return ResourceManager.GetString("FuncName50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName51.
        /// </summary>
        internal static string FuncName51 {
            get {
                return ResourceManager.GetString("FuncName51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName52.
        /// </summary>
        internal static string FuncName52 {
            get {
                return ResourceManager.GetString("FuncName52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesFuncName53.
        /// </summary>
        internal static string FuncName53 {
            get {
                return ResourceManager.GetString("FuncName53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BRIVIMEX.ES.SWAT.Properties.ResourcesMACHINE_GUID_FILE_FILTER を利用するクラスに似た型を調べます。 の文字列をすべてカルチャ情報と
        ///   現在のスレッドの CurrentUICulture プロパティを使用して検索します。
        /// </summary>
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
        
        /// <summary>
        ///   BRIVIMEX.ES.SWAT.Properties.ResourcesNOT_LICENSED_MESSAGE を利用するクラスに似た型を調べます。 の文字列をすべてカルチャ情報と
        ///   現在のスレッドの CurrentUICulture プロパティを使用して検索します。
        /// </summary>
        internal static string NOT_LICENSED_MESSAGE {
            get {
                return ResourceManager.GetString("NOT_LICENSED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesNoteText1.
        /// </summary>
        internal static string NoteText1 {
            get {
                return ResourceManager.GetString("NoteText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesNoteText2.
        /// </summary>
        internal static string NoteText2 {
            get {
                return ResourceManager.GetString("NoteText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText01.
        /// </summary>
        internal static string OverviewText01 {
            get {
                return ResourceManager.GetString("OverviewText01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText02.
        /// </summary>
        internal static string OverviewText02 {
            get {
                return ResourceManager.GetString("OverviewText02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText03.
        /// </summary>
        internal static string OverviewText03 {
            get {
                return ResourceManager.GetString("OverviewText03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText04.
        /// </summary>
        internal static string OverviewText04 {
            get {
                return ResourceManager.GetString("OverviewText04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText05.
        /// </summary>
        internal static string OverviewText05 {
            get {
                return ResourceManager.GetString("OverviewText05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText06.
        /// </summary>
        internal static string OverviewText06 {
            get {
                return ResourceManager.GetString("OverviewText06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText07.
        /// </summary>
        internal static string OverviewText07 {
            get {
                return ResourceManager.GetString("OverviewText07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText08.
        /// </summary>
        internal static string OverviewText08 {
            get {
                return ResourceManager.GetString("OverviewText08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText09.
        /// </summary>
        internal static string OverviewText09 {
            get {
                return ResourceManager.GetString("OverviewText09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText10.
        /// </summary>
        internal static string OverviewText10 {
            get {
                return ResourceManager.GetString("OverviewText10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText11.
        /// </summary>
        internal static string OverviewText11 {
            get {
                return ResourceManager.GetString("OverviewText11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText12.
        /// </summary>
        internal static string OverviewText12 {
            get {
                return ResourceManager.GetString("OverviewText12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText13.
        /// </summary>
        internal static string OverviewText13 {
            get {
                return ResourceManager.GetString("OverviewText13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText14.
        /// </summary>
        internal static string OverviewText14 {
            get {
                return ResourceManager.GetString("OverviewText14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText15.
        /// </summary>
        internal static string OverviewText15 {
            get {
                return ResourceManager.GetString("OverviewText15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText16.
        /// </summary>
        internal static string OverviewText16 {
            get {
                return ResourceManager.GetString("OverviewText16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText17.
        /// </summary>
        internal static string OverviewText17 {
            get {
                return ResourceManager.GetString("OverviewText17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText18.
        /// </summary>
        internal static string OverviewText18 {
            get {
                return ResourceManager.GetString("OverviewText18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText19.
        /// </summary>
        internal static string OverviewText19 {
            get {
                return ResourceManager.GetString("OverviewText19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText20.
        /// </summary>
        internal static string OverviewText20 {
            get {
                return ResourceManager.GetString("OverviewText20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText21.
        /// </summary>
        internal static string OverviewText21 {
            get {
                return ResourceManager.GetString("OverviewText21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText22.
        /// </summary>
        internal static string OverviewText22 {
            get {
                return ResourceManager.GetString("OverviewText22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText23.
        /// </summary>
        internal static string OverviewText23 {
            get {
                return ResourceManager.GetString("OverviewText23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText24.
        /// </summary>
        internal static string OverviewText24 {
            get {
                return ResourceManager.GetString("OverviewText24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText25.
        /// </summary>
        internal static string OverviewText25 {
            get {
                return ResourceManager.GetString("OverviewText25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText26.
        /// </summary>
        internal static string OverviewText26 {
            get {
                return ResourceManager.GetString("OverviewText26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText27.
        /// </summary>
        internal static string OverviewText27 {
            get {
                return ResourceManager.GetString("OverviewText27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText28.
        /// </summary>
        internal static string OverviewText28 {
            get {
                return ResourceManager.GetString("OverviewText28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText29.
        /// </summary>
        internal static string OverviewText29 {
            get {
                return ResourceManager.GetString("OverviewText29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText30.
        /// </summary>
        internal static string OverviewText30 {
            get {
                return ResourceManager.GetString("OverviewText30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText31.
        /// </summary>
        internal static string OverviewText31 {
            get {
                return ResourceManager.GetString("OverviewText31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText32.
        /// </summary>
        internal static string OverviewText32 {
            get {
                return ResourceManager.GetString("OverviewText32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText33.
        /// </summary>
        internal static string OverviewText33 {
            get {
                return ResourceManager.GetString("OverviewText33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText34.
        /// </summary>
        internal static string OverviewText34 {
            get {
                return ResourceManager.GetString("OverviewText34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText35.
        /// </summary>
        internal static string OverviewText35 {
            get {
                return ResourceManager.GetString("OverviewText35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText36.
        /// </summary>
        internal static string OverviewText36 {
            get {
                return ResourceManager.GetString("OverviewText36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText37.
        /// </summary>
        internal static string OverviewText37 {
            get {
                return ResourceManager.GetString("OverviewText37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText38.
        /// </summary>
        internal static string OverviewText38 {
            get {
                return ResourceManager.GetString("OverviewText38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText39.
        /// </summary>
        internal static string OverviewText39 {
            get {
                return ResourceManager.GetString("OverviewText39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText40.
        /// </summary>
        internal static string OverviewText40 {
            get {
                return ResourceManager.GetString("OverviewText40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText41.
        /// </summary>
        internal static string OverviewText41 {
            get {
                return ResourceManager.GetString("OverviewText41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText42.
        /// </summary>
        internal static string OverviewText42 {
            get {
                return ResourceManager.GetString("OverviewText42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText43.
        /// </summary>
        internal static string OverviewText43 {
            get {
                return ResourceManager.GetString("OverviewText43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText44.
        /// </summary>
        internal static string OverviewText44 {
            get {
                return ResourceManager.GetString("OverviewText44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText45.
        /// </summary>
        internal static string OverviewText45 {
            get {
                return ResourceManager.GetString("OverviewText45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText46.
        /// </summary>
        internal static string OverviewText46 {
            get {
                return ResourceManager.GetString("OverviewText46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText47.
        /// </summary>
        internal static string OverviewText47 {
            get {
                return ResourceManager.GetString("OverviewText47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText48.
        /// </summary>
        internal static string OverviewText48 {
            get {
                return ResourceManager.GetString("OverviewText48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText49.
        /// </summary>
        internal static string OverviewText49 {
            get {
                return ResourceManager.GetString("OverviewText49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText50.
        /// </summary>
        internal static string OverviewText50 {
            get {
                return ResourceManager.GetString("OverviewText50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText51.
        /// </summary>
        internal static string OverviewText51 {
            get {
                return ResourceManager.GetString("OverviewText51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText52.
        /// </summary>
        internal static string OverviewText52 {
            get {
                return ResourceManager.GetString("OverviewText52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText53.
        /// </summary>
        internal static string OverviewText53 {
            get {
                return ResourceManager.GetString("OverviewText53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText54.
        /// </summary>
        internal static string OverviewText54 {
            get {
                return ResourceManager.GetString("OverviewText54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText55.
        /// </summary>
        internal static string OverviewText55 {
            get {
                return ResourceManager.GetString("OverviewText55", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesOverviewText56.
        /// </summary>
        internal static string OverviewText56 {
            get {
                return ResourceManager.GetString("OverviewText56", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName01.
        /// </summary>
        internal static string ProgName01 {
            get {
                return ResourceManager.GetString("ProgName01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName02.
        /// </summary>
        internal static string ProgName02 {
            get {
                return ResourceManager.GetString("ProgName02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName03.
        /// </summary>
        internal static string ProgName03 {
            get {
                return ResourceManager.GetString("ProgName03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName04.
        /// </summary>
        internal static string ProgName04 {
            get {
                return ResourceManager.GetString("ProgName04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName05.
        /// </summary>
        internal static string ProgName05 {
            get {
                return ResourceManager.GetString("ProgName05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName06.
        /// </summary>
        internal static string ProgName06 {
            get {
                return ResourceManager.GetString("ProgName06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName07.
        /// </summary>
        internal static string ProgName07 {
            get {
                return ResourceManager.GetString("ProgName07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName08.
        /// </summary>
        internal static string ProgName08 {
            get {
                return ResourceManager.GetString("ProgName08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName09.
        /// </summary>
        internal static string ProgName09 {
            get {
                return ResourceManager.GetString("ProgName09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName10.
        /// </summary>
        internal static string ProgName10 {
            get {
                return ResourceManager.GetString("ProgName10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName11.
        /// </summary>
        internal static string ProgName11 {
            get {
                return ResourceManager.GetString("ProgName11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName12.
        /// </summary>
        internal static string ProgName12 {
            get {
                return ResourceManager.GetString("ProgName12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName13.
        /// </summary>
        internal static string ProgName13 {
            get {
                return ResourceManager.GetString("ProgName13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName14.
        /// </summary>
        internal static string ProgName14 {
            get {
                return ResourceManager.GetString("ProgName14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName15.
        /// </summary>
        internal static string ProgName15 {
            get {
                return ResourceManager.GetString("ProgName15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName16.
        /// </summary>
        internal static string ProgName16 {
            get {
                return ResourceManager.GetString("ProgName16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName17.
        /// </summary>
        internal static string ProgName17 {
            get {
                return ResourceManager.GetString("ProgName17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName18.
        /// </summary>
        internal static string ProgName18 {
            get {
                return ResourceManager.GetString("ProgName18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName19.
        /// </summary>
        internal static string ProgName19 {
            get {
                return ResourceManager.GetString("ProgName19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName20.
        /// </summary>
        internal static string ProgName20 {
            get {
                return ResourceManager.GetString("ProgName20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName21.
        /// </summary>
        internal static string ProgName21 {
            get {
                return ResourceManager.GetString("ProgName21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName22.
        /// </summary>
        internal static string ProgName22 {
            get {
                return ResourceManager.GetString("ProgName22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName23.
        /// </summary>
        internal static string ProgName23 {
            get {
                return ResourceManager.GetString("ProgName23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName24.
        /// </summary>
        internal static string ProgName24 {
            get {
                return ResourceManager.GetString("ProgName24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName25.
        /// </summary>
        internal static string ProgName25 {
            get {
                return ResourceManager.GetString("ProgName25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName26.
        /// </summary>
        internal static string ProgName26 {
            get {
                return ResourceManager.GetString("ProgName26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName27.
        /// </summary>
        internal static string ProgName27 {
            get {
                return ResourceManager.GetString("ProgName27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName28.
        /// </summary>
        internal static string ProgName28 {
            get {
                return ResourceManager.GetString("ProgName28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName29.
        /// </summary>
        internal static string ProgName29 {
            get {
                return ResourceManager.GetString("ProgName29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName30.
        /// </summary>
        internal static string ProgName30 {
            get {
                return ResourceManager.GetString("ProgName30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName31.
        /// </summary>
        internal static string ProgName31 {
            get {
                return ResourceManager.GetString("ProgName31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName32.
        /// </summary>
        internal static string ProgName32 {
            get {
                return ResourceManager.GetString("ProgName32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName33.
        /// </summary>
        internal static string ProgName33 {
            get {
                return ResourceManager.GetString("ProgName33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName34.
        /// </summary>
        internal static string ProgName34 {
            get {
                return ResourceManager.GetString("ProgName34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName35.
        /// </summary>
        internal static string ProgName35 {
            get {
                return ResourceManager.GetString("ProgName35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName36.
        /// </summary>
        internal static string ProgName36 {
            get {
                return ResourceManager.GetString("ProgName36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName37.
        /// </summary>
        internal static string ProgName37 {
            get {
                return ResourceManager.GetString("ProgName37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName38.
        /// </summary>
        internal static string ProgName38 {
            get {
                return ResourceManager.GetString("ProgName38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName39.
        /// </summary>
        internal static string ProgName39 {
            get {
                return ResourceManager.GetString("ProgName39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName40.
        /// </summary>
        internal static string ProgName40 {
            get {
                return ResourceManager.GetString("ProgName40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName41.
        /// </summary>
        internal static string ProgName41 {
            get {
                return ResourceManager.GetString("ProgName41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName42.
        /// </summary>
        internal static string ProgName42 {
            get {
                return ResourceManager.GetString("ProgName42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName43.
        /// </summary>
        internal static string ProgName43 {
            get {
                return ResourceManager.GetString("ProgName43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName44.
        /// </summary>
        internal static string ProgName44 {
            get {
                return ResourceManager.GetString("ProgName44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName45.
        /// </summary>
        internal static string ProgName45 {
            get {
                return ResourceManager.GetString("ProgName45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName46.
        /// </summary>
        internal static string ProgName46 {
            get {
                return ResourceManager.GetString("ProgName46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName47.
        /// </summary>
        internal static string ProgName47 {
            get {
                return ResourceManager.GetString("ProgName47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName48.
        /// </summary>
        internal static string ProgName48 {
            get {
                return ResourceManager.GetString("ProgName48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName49.
        /// </summary>
        internal static string ProgName49 {
            get {
                return ResourceManager.GetString("ProgName49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName50.
        /// </summary>
        internal static string ProgName50 {
            get {
                return ResourceManager.GetString("ProgName50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName51.
        /// </summary>
        internal static string ProgName51 {
            get {
                return ResourceManager.GetString("ProgName51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName52.
        /// </summary>
        internal static string ProgName52 {
            get {
                return ResourceManager.GetString("ProgName52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName98.
        /// </summary>
        internal static string ProgName98 {
            get {
                return ResourceManager.GetString("ProgName98", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesProgName99.
        /// </summary>
        internal static string ProgName99 {
            get {
                return ResourceManager.GetString("ProgName99", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BRIVIMEX.ES.SWAT.Properties.ResourcesSubTitle を利用するクラスに似た型を調べます。 の文字列をすべてカルチャ情報と
        ///   現在のスレッドの CurrentUICulture プロパティを使用して検索します。
        /// </summary>
        internal static string SubTitle {
            get {
                return ResourceManager.GetString("SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索に一致するカルチャに似た型のローカライズされた文字列を調べます BRIVIMEX.ES.SWAT.Properties.ResourcesTitle.
        /// </summary>
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
    }
}
