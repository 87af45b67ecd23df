namespace BRIVIMEX.ES.SWAT.Common
{
	using System;

	/// <summary>
	/// SKコネクタ定数クラス
	/// </summary>
	internal static class Defines
	{
		/// <summary>
		/// SKコネクタアドイン定数クラス
		/// </summary>
		public static class Addin
		{
			/// <summary>
			/// SolidWorksメニュー
			/// </summary>
			public const string SWMENU_ROOT = "D3Bug";

			/// <summary>作成するアドインのタイトル</summary>
			public const string TITLE_BUCKET = "Bucket";
			/// <summary>作成するアドインの説明</summary>
			public const string DESCRIPTION_BUCKET = "Bucket!";
			/// <summary>作成するアドインのツールチップ</summary>
			public const string TOOLTIP_BUCKET = "Bucket!";
			/// <summary>作成するアドインのヒント</summary>
			public const string HINT_BUCKET = "Bucket!";

			/// <summary>作成するアドインのタイトル</summary>
			public const string TITLE_TOWAS = "Quabefen";
			/// <summary>作成するアドインの説明</summary>
			public const string DESCRIPTION_TOWAS = "Quabefen!";
			/// <summary>作成するアドインのツールチップ</summary>
			public const string TOOLTIP_TOWAS = "Quabefen!";
			/// <summary>作成するアドインのヒント</summary>
			public const string HINT_TOWAS = "Quabefen!";

			/// <summary>コマンドグループ(ROOT)ID</summary>
			public const int SW_CMDGROUP_ID_ROOT = 1024;
			/// <summary>コマンドグループ(種類なし)ID</summary>
			public const int SW_CMDGROUP_ID_NONE = 101;
			/// <summary>コマンドグループ(アセンブリ)ID</summary>
			public const int SW_CMDGROUP_ID_ASSY = 201;
			/// <summary>コマンドグループ(部品)ID</summary>
			public const int SW_CMDGROUP_ID_PART = 301;
			/// <summary>コマンドグループ(図面)ID</summary>
			public const int SW_CMDGROUP_ID_DRAW = 401;

			/// <summary>カスタムプロパティ画面のグループボックス用コントロールID最小値</summary>
			public const int PROPERTYPAGE_GROUPBOX_MIN = 1000;
			/// <summary>カスタムプロパティ画面のその他コントロール用コントロールID最小値</summary>
			public const int PROPERTYPAGE_ADDCONTROL_MIN = 2000;
		}

		/// <summary>
		/// CITS定数クラス
		/// </summary>
		public static class BRIVIMEX
		{
			/// <summary>
			/// bool を表す文字(True)
			/// </summary>
			public const string BOOL_TRUE = "O";

			/// <summary>
			/// bool を表す文字(False)
			/// </summary>
			public const string BOOL_FALSE = "X";

			/// <summary>
			/// bool を表す文字(Exist)
			/// </summary>
			public const string EXIST_TRUE = "有";

			/// <summary>
			/// bool を表す文字(N/A)
			/// </summary>
			public const string EXIST_FALSE = "無";

			/// <summary>マトリクス成分</summary>
			public const string FMT_TRANS_MATRIX = "0.000";

			/// <summary>位置成分</summary>
			public const string FMT_TRANS_ORIGIN = "0.000";

			/// <summary>位置情報</summary>
			public const string FMT_DISTANCE = "0.000";

			/// <summary>メーター変換に使う桁数</summary>
			public const int METER_DIGITS = 5;

			/// <summary>
			/// CITS拡張子クラス
			/// </summary>
			public static class Extension
			{
				/// <summary>xml設定ファイルの拡張子</summary>
				public const string XML_SETTING = ".xml";
			}
		}

		/// <summary>
		/// COMレジストリ定数クラス
		/// </summary>
		public static class ComRegist
		{
			/// <summary>レジストリキーパス LOCAL_MACHINE</summary>
			public const string LOCAL_MACHINE_SUBKEY = @"SOFTWARE\SolidWorks\Addins\";

			/// <summary>レジストリキーパス CURRENT_USER</summary>
			public const string CURRENT_USER_SUBKEY = @"Software\SolidWorks\AddInsStartup\";
		}


		/// <summary>
		/// SolidWorks定数クラス
		/// </summary>
		public static class SolidWorks
		{
			/// <summary>
			/// 命名法則
			/// </summary>
			/// <remarks>名前に入っていたら無視される</remarks>
			public const string NAMING_IGONE = "@";

			/// <summary>
			/// equation(方程式)の=
			/// </summary>
			public const char EQUATION_EQUAL = '=';

			/// <summary>
			/// コンポーネント名セパレートにしてるスラッシュ
			/// </summary>
			public const char COMP_NAME_SLASH = '/';

			/// <summary>
			/// コンポーネント名セパレートにしてるアットマーク
			/// </summary>
			public const char COMP_NAME_ATMARK = '@';

			/// <summary>
			/// コンポーネント名セパレートにしてるハイフン
			/// </summary>
			public const char COMP_NAME_HYPHEN = '-';

			/// <summary>
			/// メニュー項目区切り文字
			/// </summary>
			public const string MENU_ITEM_YEN = @"\";

			/// <summary>
			/// 仮置き専用ファイル名先頭文字
			/// </summary>
			public const char WORK_PREFIX = '~';

			/// <summary>
			/// ミリ <=> メートル変換の係数
			/// </summary>
			public const int MILLIMETER_TO_METER = 1000;

			/// <summary>
			/// 丸め込みの為の係数（小数点以下8桁演算のため）
			/// </summary>
			public const int TRUNCATE_COEFFICIENT = 100000000;

			/// <summary>
			/// ファイルの拡張子
			/// </summary>
			public static class Extension
			{
				//-------------------------
				// ソリッド
				//-------------------------

				/// <summary>
				/// .SLDASM ファイルの拡張子
				/// </summary>
				public const string ASSY_DOC = ".SLDASM";

				/// <summary>
				/// .SLDPRT ファイルの拡張子
				/// </summary>
				public const string PART_DOC = ".SLDPRT";

				/// <summary>
				/// .SLDDRW ファイルの拡張子
				/// </summary>
				public const string DRAW_DOC = ".SLDDRW";


				//-------------------------
				// eDrawings用
				//-------------------------

				/// <summary>
				/// (eDrawings) .easm ファイルの拡張子
				/// </summary>
				public const string EDRAW_ASSY = ".easm";

				/// <summary>
				/// (eDrawings) .eprt ファイルの拡張子
				/// </summary>
				public const string EDRAW_PART = ".eprt";

				/// <summary>
				/// (eDrawings) .edrw ファイルの拡張子
				/// </summary>
				public const string EDRAW_DRAW = ".edrw";

			}

			/// <summary>
			/// Feature type name strings, compared with the names the application reports.
			/// </summary>
			public static class FeatureType
			{
				/// <summary>属性</summary>
				public const string ATTRIBUTE = "Attribute";

				/// <summary>合致</summary>
				public const string MATE_GROUP = "MateGroup";
			}


			/// <summary>
			/// 言語表示用 文字列
			/// </summary>
			public static class Language
			{
				/// <summary>
				/// 中国語
				/// </summary>
				public const string CHINESE = "chinese";
				/// <summary>
				/// 簡体中国語
				/// </summary>
				public const string CHINESE_SIMPLIFIED = "chinese-simplified";
				/// <summary>
				/// チェコ語
				/// </summary>
				public const string CZECH = "czech";
				/// <summary>
				/// 英語
				/// </summary>
				public const string ENGLISH = "english";
				/// <summary>
				/// フランス語
				/// </summary>
				public const string FRENCH = "french";
				/// <summary>
				/// ドイツ語
				/// </summary>
				public const string GERMAN = "german";
				/// <summary>
				/// イタリア語
				/// </summary>
				public const string ITALIAN = "italian";
				/// <summary>
				/// 日本語
				/// </summary>
				public const string JAPANESE = "japanese";
				/// <summary>
				/// 朝鮮語
				/// </summary>
				public const string KOREAN = "korean";
				/// <summary>
				/// ポーランド語
				/// </summary>
				public const string POLISH = "polish";
				/// <summary>
				/// ポルトガル語・ブラジル
				/// </summary>
				public const string PORTUGESE_BRAZILIAN = "portugese-brazilian";
				/// <summary>
				/// ロシア語
				/// </summary>
				public const string RUSSIAN = "russian";
				/// <summary>
				/// スペイン語
				/// </summary>
				public const string SPANISH = "spanish";
			}
		}


	}
}
