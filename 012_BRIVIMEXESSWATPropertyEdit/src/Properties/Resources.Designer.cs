namespace BRIVIMEX.ES.SWAT.PropertyEdit.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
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
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.PropertyEdit.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての資源ルックアッアップの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   能動的構成情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_ACTIVECONF {
            get {
                return ResourceManager.GetString("CMB_ACTIVECONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全構成情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_ALLCONF {
            get {
                return ResourceManager.GetString("CMB_ALLCONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存済・構成情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_SAVECONF {
            get {
                return ResourceManager.GetString("CMB_SAVECONF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string column1 {
            get {
                return ResourceManager.GetString("column1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最終更新者 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string column2 {
            get {
                return ResourceManager.GetString("column2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最終更新日 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string column3 {
            get {
                return ResourceManager.GetString("column3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SWATファイル (*.swat)|*.swat に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string dlg_Filter1 {
            get {
                return ResourceManager.GetString("dlg_Filter1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべてのファイル (*.*)|*.* に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string dlg_Filter2 {
            get {
                return ResourceManager.GetString("dlg_Filter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルを開く に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string dlg_Title {
            get {
                return ResourceManager.GetString("dlg_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PropertyEdit に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーメッセージ(%1) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   部品の読込処理を実行します。よろしいですか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   部品の読込処理が完了しました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたファイルは置換情報の編集不可能な拡張子です。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   置換情報の保存を実行します。よろしいですか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   760-置換情報の編集可能なファイル以外は表示しない本メッセージは、置換情報の編集可能なファイル以外には表示されないメッセージです。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   761-パス付きで保存してくださいパス付きで保存してからでないと、置換情報の編集はできません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   762-配置表の編集ができません 計算定義済のプロパティがあるため、置換情報の編集はできません。置換情報を編集する場合は着色や計算定義を削除してください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   781-SWAT選択エラー この部品はSWATに管理されている部品でないので、置換情報を読み込めません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
    }
}
