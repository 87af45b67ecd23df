namespace BRIVIMEX.ES.SWAT.EditHoleDimText.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIVIMEX.ES.SWAT.EditHoleDimText.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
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
        ///   &quot;- LabelFlange&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_001 {
            get {
                return ResourceManager.GetString("CMB_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelBurring&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_002 {
            get {
                return ResourceManager.GetString("CMB_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelHiddenCircles&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_003 {
            get {
                return ResourceManager.GetString("CMB_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelSheetSurfaceBorder&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_004 {
            get {
                return ResourceManager.GetString("CMB_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelSheetBackSurfaceBorder&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_005 {
            get {
                return ResourceManager.GetString("CMB_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelModelSurfaceBorder&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_006 {
            get {
                return ResourceManager.GetString("CMB_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelCountersunk&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_007 {
            get {
                return ResourceManager.GetString("CMB_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelModelSurface&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_008 {
            get {
                return ResourceManager.GetString("CMB_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelModelBackSurface&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_009 {
            get {
                return ResourceManager.GetString("CMB_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelSheet&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_010 {
            get {
                return ResourceManager.GetString("CMB_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelSpotface&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_011 {
            get {
                return ResourceManager.GetString("CMB_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelNominalDiameter&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_012 {
            get {
                return ResourceManager.GetString("CMB_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;- LabelCounterbore&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMB_013 {
            get {
                return ResourceManager.GetString("CMB_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;EditHoleDimText.dll&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DLL_NAME {
            get {
                return ResourceManager.GetString("DLL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;LabelTop&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_001 {
            get {
                return ResourceManager.GetString("LST_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;LabelBottom&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_002 {
            get {
                return ResourceManager.GetString("LST_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;LabelLeft&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_003 {
            get {
                return ResourceManager.GetString("LST_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;LabelRight&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LST_004 {
            get {
                return ResourceManager.GetString("LST_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;詳細図の穴寸法を設定していません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_001 {
            get {
                return ResourceManager.GetString("MSG_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;穴寸法の編集が完了しました。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_002 {
            get {
                return ResourceManager.GetString("MSG_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;コマンド実行中にエラーが発生しました。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_003 {
            get {
                return ResourceManager.GetString("MSG_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;面取り（前）と面取り（後）のどちらもチェックが付いていなかったため、&lt;なし&gt; に設定しました。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_004 {
            get {
                return ResourceManager.GetString("MSG_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;図面当て付面の設定を行った場合は、図面当て付面の寸法は自動では作成されません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_005 {
            get {
                return ResourceManager.GetString("MSG_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;モデル当て付面の設定を行わなかった場合は、モデル図の寸法は自動では作成されません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_006 {
            get {
                return ResourceManager.GetString("MSG_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;モデル当て付面の設定を行った場合は、モデル裏の寸法は自動では作成されません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_007 {
            get {
                return ResourceManager.GetString("MSG_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;ザグリ底と下穴が直接当て付く設定を行った場合は、下穴の寸法は自動では作成されません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_008 {
            get {
                return ResourceManager.GetString("MSG_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;正面端面と専用工具の前面が直接当て付く設定を行った場合は、前面の寸法は自動では作成されません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_009 {
            get {
                return ResourceManager.GetString("MSG_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;正面端面と専用工具の裏面が直接当て付く設定を行った場合は、裏面の寸法は自動では作成されません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_010 {
            get {
                return ResourceManager.GetString("MSG_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;選択した寸法をクリアしました。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_011 {
            get {
                return ResourceManager.GetString("MSG_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;穴寸法にエラーが検出されました。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_012 {
            get {
                return ResourceManager.GetString("MSG_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;E3（機能寸法）プロパティが設定されていません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_013 {
            get {
                return ResourceManager.GetString("MSG_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;E4（有効ネジ長さ）プロパティが設定されていません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_014 {
            get {
                return ResourceManager.GetString("MSG_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;E6（無効ネジ長さ）プロパティが設定されていません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_015 {
            get {
                return ResourceManager.GetString("MSG_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;E5（有効ドリル深さ）プロパティが設定されていません。&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_016 {
            get {
                return ResourceManager.GetString("MSG_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;SWAT.ini&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_001 {
            get {
                return ResourceManager.GetString("STR_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;HoleDimSingleSetting&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_002 {
            get {
                return ResourceManager.GetString("STR_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;-ArrayID&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string STR_003 {
            get {
                return ResourceManager.GetString("STR_003", resourceCulture);
            }
        }
    }
}
