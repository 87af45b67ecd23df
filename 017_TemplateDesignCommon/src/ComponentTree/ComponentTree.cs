using System.Collections.Generic;

namespace ComponentTree
{
    /// <summary>
    /// 変更後の構成部品ツリー（深さ優先の順、先頭がトップモデル）と、部品毎の変更設定
    /// </summary>
    public class ComponentTree : List<ComponentTree.CompInfo>
    {
        /// <summary>構成部品1つ分の情報と変更設定</summary>
        public class CompInfo
        {
            /// <summary>階層（トップモデルが0）</summary>
            public int level;
            public string compName = string.Empty;
            public string pathName = string.Empty;
            public string configration = string.Empty;
            public string parentName = string.Empty;
            /// <summary>寸法変更</summary>
            public List<SizeInfo> sizeList = new List<SizeInfo>();
            /// <summary>プロパティ変更</summary>
            public List<PropInfo> propList = new List<PropInfo>();
            /// <summary>抑制・非表示</summary>
            public StatusInfo statusInfo = new StatusInfo();
            /// <summary>データ変換</summary>
            public ConvertInfo convertInfo = new ConvertInfo();
        }

        /// <summary>寸法（寸法名またはグローバル変数名）と変更後の値</summary>
        public class SizeInfo
        {
            public string sizeName = string.Empty;
            public double dimVal;
        }

        /// <summary>コンフィギュレーション毎のプロパティ名と変更後の値</summary>
        public class PropInfo
        {
            public string configName = string.Empty;
            public List<string> changePropNameList = new List<string>();
            public List<string> changePropValueList = new List<string>();
        }

        public class StatusInfo
        {
            public bool isSuppres;
            public bool isHidden;
        }

        public class ConvertInfo
        {
            public bool convFlg;
            public string convertPath = string.Empty;
            public string outputFormat = string.Empty;
            public string paraVer = string.Empty;
        }
    }
}
