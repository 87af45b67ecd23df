using System.IO;
using TemplateDesign.Common;
using TemplateDesign.SizeDefinition;

namespace TemplateDesign.PropertyDefinition
{
    /// <summary>
    /// プロパティ定義削除フォーム：PropertyDefinitionFile.xml からモデルIDの定義を削除する
    /// </summary>
    public class FrmDeletePropertyDefinition : FrmDeleteSizeDefinition
    {
        public FrmDeletePropertyDefinition(Cls_IniInfo clsIniInfo)
            : base(Path.Combine(clsIniInfo._PropertyDefFilePath, XmlDefinitionFileInfo.D_PROPERTY_DEFINITION_FILE_NAME), "Delete property definition")
        {
        }
    }
}
