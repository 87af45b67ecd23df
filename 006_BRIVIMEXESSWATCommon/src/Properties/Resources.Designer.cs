namespace BRIVIMEX.ES.SWAT.Common.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を再実行するか、VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        ///   DMLICENSE_NOT_FOUND に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DMLICENSE_NOT_FOUND {
            get {
                return ResourceManager.GetString("DMLICENSE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DMLICENSE_NOT_GET_DOCUMENT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DMLICENSE_NOT_GET_DOCUMENT {
            get {
                return ResourceManager.GetString("DMLICENSE_NOT_GET_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DMLICENSE_NOT_WRONG に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DMLICENSE_NOT_WRONG {
            get {
                return ResourceManager.GetString("DMLICENSE_NOT_WRONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   END_PROCESS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string END_PROCESS {
            get {
                return ResourceManager.GetString("END_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ERROR_PROCESS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_PROCESS {
            get {
                return ResourceManager.GetString("ERROR_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NOT_ASSY_DOCUMENT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOT_ASSY_DOCUMENT {
            get {
                return ResourceManager.GetString("NOT_ASSY_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NOT_DRAW_DOCUMENT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOT_DRAW_DOCUMENT {
            get {
                return ResourceManager.GetString("NOT_DRAW_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NOT_PART_DOCUMENT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOT_PART_DOCUMENT {
            get {
                return ResourceManager.GetString("NOT_PART_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   QUEST_OVERWRITE_FILE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string QUEST_OVERWRITE_FILE {
            get {
                return ResourceManager.GetString("QUEST_OVERWRITE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   QUEST_RUN_PROCESS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string QUEST_RUN_PROCESS {
            get {
                return ResourceManager.GetString("QUEST_RUN_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TITLE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TITLE {
            get {
                return ResourceManager.GetString("TITLE", resourceCulture);
            }
        }
    }
}
