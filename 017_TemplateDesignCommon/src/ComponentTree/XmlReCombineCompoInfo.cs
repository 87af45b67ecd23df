using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ComponentTree
{
    /// <summary>
    /// 一般ユーザメニューの設定保存ファイル（モデル、コンフィギュレーション毎のXML）
    /// </summary>
    public class XmlReCombineCompoInfo
    {
        public class FrmReCombineCompoSettingInfo : RecombineCompoInfo
        {
        }

        public class AfterRecombineSettingInfo
        {
            public int level;
            public string compName = string.Empty;
            public string pathName = string.Empty;
            public string configration = string.Empty;
            public string parentName = string.Empty;
            public List<SizeInfo> sizeList;
            public List<PropInfo> propList;
            public StatusInfo statusInfo = new StatusInfo();
            public ConvertInfo convertInfo = new ConvertInfo();
        }

        [XmlType("SavedSizeInfo")]
        public class SizeInfo : ComponentTree.SizeInfo
        {
        }

        [XmlType("SavedPropInfo")]
        public class PropInfo : ComponentTree.PropInfo
        {
        }

        [XmlType("SavedStatusInfo")]
        public class StatusInfo : ComponentTree.StatusInfo
        {
        }

        [XmlType("SavedConvertInfo")]
        public class ConvertInfo : ComponentTree.ConvertInfo
        {
        }

        /// <summary>0: 未読込, 1: ファイルから読込済</summary>
        [XmlIgnore]
        public int fileExistFlg = 0;
        [XmlIgnore]
        public string FilePath = string.Empty;

        /// <summary>各設定の設定済フラグ（1: 設定済）</summary>
        public int ReCombineFlg;
        public int ChangeSizeFlg;
        public int ChangePropertyFlg;
        public int ChangeStatusFlg;
        public int ConvertDataFlg;

        public List<FrmReCombineCompoSettingInfo> FrmReCombineCompoSettingList = new List<FrmReCombineCompoSettingInfo>();
        public List<AfterRecombineSettingInfo> AfterRecombineSettingList = new List<AfterRecombineSettingInfo>();

        /// <summary>XMLファイル読込（無い、読めない場合は空の設定）</summary>
        public static XmlReCombineCompoInfo Load(string filePath)
        {
            XmlReCombineCompoInfo info = new XmlReCombineCompoInfo();
            try
            {
                if (File.Exists(filePath))
                {
                    using (FileStream stream = new FileStream(filePath, FileMode.Open))
                    {
                        info = (XmlReCombineCompoInfo)new XmlSerializer(typeof(XmlReCombineCompoInfo)).Deserialize(stream);
                    }
                    info.fileExistFlg = 1;
                }
            }
            catch
            {
            }
            info.FilePath = filePath;
            return info;
        }

        /// <summary>XMLファイル保存（読込んだパスへ）</summary>
        public static bool Save(XmlReCombineCompoInfo info)
        {
            try
            {
                using (FileStream stream = new FileStream(info.FilePath, FileMode.Create))
                {
                    new XmlSerializer(typeof(XmlReCombineCompoInfo)).Serialize(stream, info);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
