/*
 * Holds model definitions read from and written back to an XML file with XmlSerializer. Each
 * model, keyed by ModelId, has a list of screen sizes and a list of item types, and each type
 * lists its property names. Load deserializes a file and records its path in FilePath, which Save
 * later reuses as the target, so Load (or setting FilePath) must come before Save. The lookup
 * methods return the first entry whose key matches with string.Equals. The setter methods replace
 * a matching entry in place or append a new one, creating any list that is still null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TemplateDesign.Common
{
    /// <summary>
    /// XMLサイズ/型定義ファイル(SizeDefinitionFile.xml、PropertyDefinitionFile.xml)情報を扱うクラス
    /// </summary>
    public class XmlDefinitionFileInfo
    {
        /// <summary>サイズ定義ファイル名</summary>
        public const string D_SIZE_DEFINITION_FILE_NAME = "SizeDefinitionFile.xml";
        /// <summary>型定義ファイル名</summary>
        public const string D_PROPERTY_DEFINITION_FILE_NAME = "PropertyDefinitionFile.xml";

        /// <summary>モデル毎の定義</summary>
        public class Model
        {
            /// <summary>
            /// Defaults to empty so the Equals calls in the lookups have a string to work on when
            /// the element is absent.
            /// </summary>
            [XmlElement("ModelId")]
            public string ModelId = string.Empty;
            /// <summary>
            /// XmlElement on a list writes each item as a repeated element directly under Model,
            /// with no wrapper element; a null list writes nothing.
            /// </summary>
            [XmlElement(IsNullable = false)]
            public List<Size> Sizes;
            /// <summary>
            /// Inside this class, Type means the nested class below, not System.Type.
            /// </summary>
            [XmlElement(IsNullable = false)]
            public List<Type> Types;
        }

        /// <summary>画面サイズ定義</summary>
        public class Size
        {
            [XmlElement("SizeName")]
            public string SizeName = "";
            [XmlElement("SizeDispName")]
            public string SizeDispName = "";

            public Size()
            {
            }
            public Size(string sizeName, string sizeDispName)
            {
                this.SizeName = sizeName;
                this.SizeDispName = sizeDispName;
            }
        }

        /// <summary>アイテム型定義</summary>
        public class Type
        {
            [XmlElement("PropertyType")]
            public string PropertyType = "";
            /// <summary>
            /// Has no XmlElement attribute, so it is serialized inside a wrapper element holding
            /// one element per Property.
            /// </summary>
            public List<Property> Properties;

            public Type()
            {
            }
            public Type(string propertyType, List<Property> properties)
            {
                this.PropertyType = propertyType;
                this.Properties = properties;
            }
        }

        /// <summary>アイテム型毎のプロパティ定義</summary>
        public class Property
        {
            [XmlElement("PropertyName")]
            public string PropertyName = "";

            public Property()
            {
            }
            public Property(string propertyName)
            {
                this.PropertyName = propertyName;
            }
        }

        /// <summary>
        /// 1 only after a file was found and deserialized; stays 0 when the file is absent or
        /// reading failed.
        /// </summary>
        [XmlIgnore]
        public int fileExistFlg = 0;
        [XmlIgnore]
        public string FilePath = string.Empty;
        /// <summary>
        /// No attribute, so it is serialized as a wrapper element holding one element per Model.
        /// </summary>
        public List<Model> Models;


        /// <summary>XMLファイル読込</summary>
        public static XmlDefinitionFileInfo Load(string FilePath)
        {
            // Created up front so Load returns a usable object even when the file is missing or
            // unreadable.
            XmlDefinitionFileInfo config = new XmlDefinitionFileInfo();

            FileStream stream = null;

            // Any failure in opening or deserializing is swallowed; fileExistFlg stays 0 and the
            // path is left empty so a later Save cannot overwrite the unreadable file.
            try
            {
                //XmlSerializerオブジェクトの作成
                System.Xml.Serialization.XmlSerializer serializer =
                    new System.Xml.Serialization.XmlSerializer(typeof(XmlDefinitionFileInfo));
                //読み込むファイルを開く
                if (File.Exists(FilePath) == true)
                {
                    // FileMode.Open without an access argument asks for read/write access, so a
                    // file that can only be read also ends in the catch.
                    stream = new FileStream(FilePath, FileMode.Open);
                    //XMLファイルから読み込み、デシリアライズする
                    config = (XmlDefinitionFileInfo)serializer.Deserialize(stream);
                    // Reached only after Deserialize returns; if it throws, config is still the
                    // empty object created above.
                    config.fileExistFlg = 1;
                }
            }
            catch
            {
                FilePath = string.Empty;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
                // Runs even on failure; the path is kept when the file loaded or was absent,
                // letting Save write back to the same file later.
                config.FilePath = FilePath;
            }

            return config;
        }

        /// <summary>XMLファイル保存</summary>
        public static bool Save(XmlDefinitionFileInfo Sizedef)
        {
            bool ret = false;

            //XmlSerializerオブジェクトを作成
            System.Xml.Serialization.XmlSerializer serializer =
                new System.Xml.Serialization.XmlSerializer(typeof(XmlDefinitionFileInfo));
            //書き込むファイルを開く
            System.IO.FileStream fs = null;
            try
            {
                // FileMode.Create empties an existing file or creates a new one. An empty FilePath
                // makes the constructor throw, and that is caught, so Save returns false.
                fs = new System.IO.FileStream(Sizedef.FilePath, System.IO.FileMode.Create);
                //シリアル化し、XMLファイルに保存する
                serializer.Serialize(fs, Sizedef);
                // Set only once Serialize has finished.
                ret = true;
            }
            catch (Exception)
            {

            }
            finally
            {
                if (fs != null) fs.Close();
            }

            return ret;
        }

        /// <summary>ModelIdから型定義データ取得</summary>
        public Model GetDefByModelId(String modelId)
        {
            // Returns null when Models is null or no ModelId matches; the comparison is
            // case-sensitive and ordinal.
            Model Model = null;
            if (Models != null)
            {
                for (int i = 0; i < Models.Count; i++)
                {
                    if (Models[i].ModelId.Equals(modelId))
                    {
                        Model = Models[i];
                        break;
                    }
                }
            }
            return Model;
        }

        /// <summary>SizeNameから画面サイズ定義取得</summary>
        public Size GetSizeDefBySizeName(List<Size> sizes, String sizeName)
        {
            // Works only on the list passed in and reads no instance state; returns null for a
            // null list or when nothing matches.
            Size Size = null;
            if (sizes != null)
            {
                for (int i = 0; i < sizes.Count; i++)
                {
                    if (sizes[i].SizeName.Equals(sizeName))
                    {
                        Size = sizes[i];
                        break;
                    }
                }
            }
            return Size;
        }

        /// <summary>型定義データ設定</summary>
        public void SetModelDef(Model model)
        {
            // Example: with Models [A, B], a new B replaces index 1 and keeps its position, while
            // C is appended at index 2. A null model changes nothing.
            bool isAdd = false;
            if (model != null)
            {
                String modelId = model.ModelId;
                if (Models != null)
                {
                    for (int i = 0; i < Models.Count; i++)
                    {
                        if (Models[i].ModelId.Equals(modelId))
                        {
                            isAdd = true;
                            Models[i] = model;
                            break;
                        }
                    }
                    if (isAdd == false)
                    {
                        isAdd = true;
                        Models.Add(model);
                    }
                }
                // Still false here only when Models was null, so the list is created holding just
                // this model.
                if (isAdd == false)
                {
                    Models = new List<Model>();
                    Models.Add(model);
                }
            }
        }

        /// <summary>PropertyTypeから型定義プロパティ取得</summary>
        public List<String> GetPropertyDefByPropertyType(Model model, String propertyType)
        {
            // Never returns null: the list is empty when the model, its Types or a matching
            // PropertyType is missing.
            List<String> typeDef = new List<string>();
            if (model != null && model.Types != null)
            {
                // Both the model and its Types list are null-checked before the scan.
                foreach (Type Type in model.Types)
                {
                    if (Type.PropertyType.Equals(propertyType))
                    {
                        foreach (Property Property in Type.Properties)
                        {
                            typeDef.Add(Property.PropertyName);
                        }
                        // Only the first type with that PropertyType is read.
                        break;
                    }
                }
            }
            return typeDef;
        }

        /// <summary>型定義プロパティ設定</summary>
        public void SetPropertyDef(List<Property> properties, String modelId, String propertyType)
        {
            // Example: for a model with types [X, Y] and propertyType Y, Y's Properties are
            // replaced; with Z, a new Type Z is appended. An unknown modelId appends a new model
            // that has only this type. Null properties change nothing.
            bool isAdd = false;
            if (properties != null)
            {
                if (Models != null)
                {
                    for (int i = 0; i < Models.Count; i++)
                    {
                        if (Models[i].ModelId.Equals(modelId))
                        {
                            if (Models[i].Types != null)
                            {
                                for (int j = 0; j < Models[i].Types.Count; j++)
                                {
                                    if (Models[i].Types[j].PropertyType.Equals(propertyType))
                                    {
                                        isAdd = true;
                                        Models[i].Types[j].Properties = properties;
                                        break;
                                    }
                                }
                                // After a replacement, isAdd blocks the append below, and the
                                // outer loop moves on to the next model instead of reaching the
                                // break.
                                if (isAdd == true)
                                {
                                    continue;
                                }
                                isAdd = true;
                                Models[i].Types.Add(new Type(propertyType, properties));
                            }
                            else
                            {
                                // The matched model had no Types list, so a new list holding just
                                // this type is created.
                                isAdd = true;
                                List<Type> types = new List<Type>();
                                types.Add(new Type(propertyType, properties));
                                Models[i].ModelId = modelId;
                                Models[i].Types = types;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // Models was null; the empty list created here is filled by the block below,
                    // because isAdd is still false.
                    this.Models = new List<Model>();
                }
                // Still false when no model had this ModelId; the new model gets only Types, and
                // its Sizes stay null.
                if (!isAdd)
                {
                    isAdd = true;
                    Model Model = new Model();
                    List<Type> types = new List<Type>();
                    types.Add(new Type(propertyType, properties));
                    Model.ModelId = modelId;
                    Model.Types = types;
                    Models.Add(Model);
                }
            }
        }

    }
}
