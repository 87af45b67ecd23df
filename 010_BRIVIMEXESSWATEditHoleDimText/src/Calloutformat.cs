/*
 * Keeps a working copy of a callout format text file and reads and rewrites selected keys in its
 * [JIS] and [ISO] sections. The constructor copies the file from the documents folder set in
 * SolidWorks preferences into the command folder, asking before it overwrites an existing copy.
 * AnalizeFile then parses that copy into one dictionary per section, keeping only keys named in
 * the list given to the constructor, and GetValue reads from those dictionaries. UpdateFile
 * rewrites one key's lines in the copy and in the dictionary. It also writes back any JisIndicator
 * value set since the last update, and it expects AnalizeFile to have stored the section first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.EditHoleDimText.Properties;

namespace BRIVIMEX.ES.SWAT.EditHoleDimText
{
    /// <summary>
    /// SWAT穴寸法フォーマット（JIS・ISO）読込クラス
    /// </summary>
    class Calloutformat
    {
        /// <summary>
        /// SWAT穴寸法フォーマットファイル名
        /// </summary>
        private const string CSTR_FILENAME = "calloutformat.txt";

        /// <summary>
        /// dicContentのキー値　JIS指示ブジの値を持つキー
        /// </summary>
        public const string CKEY_JIS_INDICATOR = "JIS-COUNT-DELIMITER";

        /// <summary>
        /// 整形用正規表現
        /// </summary>
        /// <remarks>コメント（ブランクの後、先頭が*から始まるもの）</remarks>
        private const string REGEX_COMMENT = @"^( |\t)*\*.*$";

        /// <summary>
        /// 整形用正規表現
        /// </summary>
        /// <remarks>セクション（先頭及び最終見出し）</remarks>
        private const string REGEX_SECTION = @"^( |\t)*\[.*?\]$";

        /// <summary>
        /// 整形用正規表現
        /// </summary>
        /// <remarks>キー名</remarks>
        private const string REGEX_KEYNAME = @"^.+=.*$";

        /// <summary>
        /// ISOセクションのヘッダー文字列
        /// </summary>
        private const string CSTR_SEC_ISO = @"[ISO]";

        /// <summary>
        /// JISセクションのヘッダー文字列
        /// </summary>
        private const string CSTR_SEC_JIS = @"[JIS]";

        #region enmStandard
        /// <summary>
        /// セクション種別
        /// </summary>
        public enum enmStandard
        {
            /// <summary>
            /// なし（初期化）
            /// </summary>
            NONE = 0,
            /// <summary>
            /// JIS
            /// </summary>
            JIS = 1,
            /// <summary>
            /// ISO
            /// </summary>
            ISO = 2
        }
        # endregion enmStandard

        /// <summary>
        /// ファイル内容格納用ディクショナリ
        /// </summary>
        /// <remarks>
        /// Key1  セクションキー
        /// Value1 Dictionary<Key2,Value2>
        ///             Key2 キー名 
        ///             Value2 キーの値 
        /// </remarks>
        private Dictionary<enmStandard, Dictionary<string, string>> _dicContents = new Dictionary<enmStandard, Dictionary<string, string>>();

        /// <summary>
        /// キー名のリスト
        /// </summary>
        List<string> lstKeyNames;

        /// <summary>
        /// 初期化完了
        /// </summary>
        bool _status = false;
        /// <summary>
        /// 初期化完了プロパティ
        /// </summary>
        public bool Status
        {
            // True only after the constructor has removed any old copy and copied the source file
            // into place. It stays false when the user declined, when the source file is absent,
            // or when the delete or copy did not take effect.
            get { return _status; }
        }

        /// <summary>
        /// JIS指示ブジ
        /// </summary>
        string _jisIndicator = string.Empty;

        /// <summary>
        /// JIS指示ブジの存在
        /// </summary>
        bool _blnFindIndicator;

        /// <summary>
        /// 処理中にJIS指示ブジが更新されているかいないかを示すフラグ
        /// </summary>
        bool blnChangeIndicator = false;

        /// <summary>
        /// フォーマットファイルフォルダパス
        /// </summary>
        string _filePath = string.Empty;

        /// <summary>
        /// コピー中止フラグ
        /// </summary>
        bool _copyFlg = true;

        /// <summary>
        /// SWAT穴寸法フォーマット追加可能状態かどうかを判別
        /// </summary>
        public bool CopyFlg
        {
            // False only when a copy already existed and the user answered No in the constructor;
            // the existing copy is then left untouched.
            get { return _copyFlg; }
        }

        /// <summary>
        /// フォーマットファイルのフォルダパス（末尾に区切り文字付き）
        /// </summary>
        public string FilePath
        {
            get
            {
                // For a path ending in dir\calloutformat.txt the directory is dir, and a separator
                // is appended to give dir\; a directory that already ends in a separator, such as
                // a drive root, is returned unchanged.
                string path = System.IO.Path.GetDirectoryName(_filePath);
                if (!path[path.Length - 1].Equals(System.IO.Path.DirectorySeparatorChar))
                    path += System.IO.Path.DirectorySeparatorChar;
                return path;
            }
        }

        /// <summary>
        /// JIS指示ブジ
        /// </summary>
        public string JisIndicator
        {
            get { return _jisIndicator; }
            set 
            { 
                _jisIndicator = value; 
                // Marks the value as changed, so the next UpdateFile call also rewrites the
                // indicator row in the JIS part of the file; UpdateFile clears the flag, not this
                // setter.
                blnChangeIndicator = true; 
            }
        }

        /// <summary>
        /// JIS指示ブジの存在
        /// </summary>
        public bool FindIndicator
        {
            get { return _blnFindIndicator; }
        }

        /// <summary>
        /// SWAT穴寸法フォーマットフォルダパス
        /// </summary>
        string holeFolder = string.Empty;

        /// <summary>
        /// ISOが存在するかどうかを判別フラグ
        /// </summary>
        bool _doReadIsoFlg;

        /// <summary>
        /// JISが存在するかどうかを判別フラグ
        /// </summary>
        bool _doReadJisFlg;

        /// <summary>
        /// ISOが存在するかどうかを判別するプロパティ
        /// </summary>
        public bool DoReadIsoFlg
        {
            get { return _doReadIsoFlg; }
            set { _doReadIsoFlg = value; }
        }

        /// <summary>
        /// JISが存在するかどうかを判別するプロパティ
        /// </summary>
        public bool DoReadJisFlg
        {
            get { return _doReadJisFlg; }
            set { _doReadJisFlg = value; }
        }

        /// <summary>
        ///　フォーマットファイルの内容が足りませんメッセージ表示フラグ
        /// </summary>
        bool _fileReadingError = false;

        /// <summary>
        /// フォーマットファイルの内容が足りませんメッセージ表示フラグプロパティ
        /// </summary>
        public bool FileReadingError
        {
            get { return _fileReadingError; }
            set { _fileReadingError = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">SolidWorksハンドル</param>
        /// <param name="_lstKeyNames">キー名のリスト</param>
        public Calloutformat(SldWorks _swApp, List<string> _lstKeyNames)
        {
            //moudule内の値をもとに見にいくリストで初期化
            lstKeyNames = _lstKeyNames;

            // The source is the documents folder from the SolidWorks file-location preference plus
            // the fixed file name; the working copy is built the same way under the folder
            // AppFolder creates for this command.
            holeFolder = _swApp.GetUserPreferenceStringValue((int)swUserPreferenceStringValue_e.swFileLocationsDocuments) + Path.DirectorySeparatorChar + CSTR_FILENAME;
            AppFolder _AppFolder = new AppFolder();
            _filePath = _AppFolder.CreateCommandFolder(AppFolder.SWATCommand.EditHoleDimText) + Path.DirectorySeparatorChar + CSTR_FILENAME;

            //SWAT寸法フォーマットが存在し、かつ「いいえ」が押された場合、SWAT穴寸法フォーマットを読み込まず、終了する
            if (File.Exists(_filePath))
            {
                // An existing working copy is overwritten only with the user's consent. Answering
                // No leaves both Status and CopyFlg false, while a missing source leaves CopyFlg
                // true, so callers can tell a refusal from a missing file.
                if (Message.ShowYesNoMessage(Resources.DLL_NAME, Resources.MSG_015 + "\n" + _filePath + "\n" + Resources.MSG_016) == System.Windows.Forms.DialogResult.No)
                {
                    _copyFlg = false;
                    return;
                }
            }

            //SWAT穴寸法フォーマットファイルが存在する場合は
            if (File.Exists(holeFolder))
            {
                //もともとファイルが存在する場合は、ファイル削除
                if (File.Exists(_filePath))
                    File.Delete(_filePath);

                //ファイル削除に成功しなかった場合、終了する
                if (File.Exists(_filePath))
                    return;

                //SWAT穴寸法フォーマットファイルを所定のパスにコピー
                File.Copy(holeFolder, _filePath);

                //コピーしたSWAT穴寸法フォーマットが存在しない場合は終了する
                if (!File.Exists(_filePath))
                    return;

                // Reached only when the source existed and the copy now exists; if the source is
                // absent, Status stays false even when the user agreed to overwrite.
                _status = true;
            }
        }

        /// <summary>
        /// 指定されたセクションとキー名の値を返す
        /// </summary>
        /// <param name="intSection">セクション</param>
        /// <param name="keyName">取得したいキー</param>
        /// <returns>キーの値</returns>
        public bool GetValue(enmStandard intSection, string keyName, out string keyValue)
        {
            // keyValue is cleared first, so it is empty on every false return. The section must
            // already be stored in _dicContents by AnalizeFile; a missing key only returns false.
            keyValue = string.Empty;

            // NONE never has a dictionary, so it is rejected before the lookup.
            if (intSection.Equals(enmStandard.NONE))
                return false;

            if (!_dicContents[intSection].ContainsKey(keyName))
                return false;

            keyValue = _dicContents[intSection][keyName];

            return true;
        }

        /// <summary>
        /// SWAT穴寸法フォーマットファイル[calloutformat.txt]を解析する
        /// </summary>
        /// <returns></returns>
        public bool AnalizeFile()
        {
            // These locals carry the parser's state from row to row: the current section, its key
            // dictionary, the key whose value is being collected, and that value so far.
            enmStandard intSection = enmStandard.NONE;
            StringBuilder sb = new StringBuilder();
            string strKey = string.Empty;
            Dictionary<string, string> dicContent = null;
            _fileReadingError = false;

            // The file is read as Shift_JIS. An empty file returns before _dicContents is cleared,
            // so contents from an earlier parse remain.
            string[] rows = File.ReadAllLines(_filePath, Encoding.GetEncoding("SHIFT_JIS"));
            if (rows == null || rows.Length.Equals(0))
                return false;
            else
                _fileReadingError = true;

            //_dicContents の初期化
            _dicContents.Clear();

            // The extra row is set to [], which matches the section pattern but neither header.
            // Reaching it flushes the last pending key and stores the last section, which would
            // otherwise never be added when the loop ends.
            Array.Resize<string>(ref rows, rows.Length + 1);

            rows[rows.Length - 1] = "[]"; //最後にセクションを抜ける為のラストデータ

            //セクションの存在チェックを行う
            if (checkSection(rows) == false)
                return false;

            string keyName = string.Empty;
            string keyValue = string.Empty;

            // True while the latest wanted key row is being collected. Comment and section rows
            // clear it, so continuation rows are appended only to a wanted key.
            bool blnFindKeyName = false;

            for (int i = 0; i < rows.Length; i++)
            {
                try
                {
                    //コメント
                    if (Regex.Match(rows[i], REGEX_COMMENT).Success)
                    {
                        // A comment row ends any multi-line value, even when the previous row
                        // ended with a backslash.
                        blnFindKeyName = false;
                        continue;
                    }

                    //セクション
                    if (Regex.Match(rows[i], REGEX_SECTION).Success)
                    {
                        blnFindKeyName = false;

                        // Leaving a section first stores its pending key, then the section's
                        // dictionary. A key already stored, or a second header for the same
                        // section, makes Add throw, and the catch then returns false.
                        if (!strKey.Length.Equals(0))
                        {
                            dicContent.Add(strKey, sb.ToString());
                            sb.Length = 0;
                        }

                        if (!intSection.Equals(enmStandard.NONE))
                            _dicContents.Add(intSection, dicContent);

                        //新規セクションを識別

                        //ISOセクション
                        if (rows[i].Equals(CSTR_SEC_ISO))
                        {
                            dicContent = new Dictionary<string, string>();
                            intSection = enmStandard.ISO;
                        }
                        else if (rows[i].Equals(CSTR_SEC_JIS))    //JISセクション
                        {
                            dicContent = new Dictionary<string, string>();
                            intSection = enmStandard.JIS;
                        }
                        else
                        {
                            // Headers are compared for exact equality, so an indented header
                            // matches the section pattern but is treated as NONE here. The same
                            // holds for any other header, including the [] sentinel, and rows
                            // under it are ignored until the next header.
                            dicContent = null;
                            intSection = enmStandard.NONE;
                        }

                        strKey = string.Empty;
                        continue;
                    }

                    // Key rows and continuation rows count only inside [JIS] or [ISO]; rows before
                    // the first header are skipped.
                    if (intSection.Equals(enmStandard.JIS) || intSection.Equals(enmStandard.ISO))
                    {
                        //KeyName
                        if (Regex.Match(rows[i], REGEX_KEYNAME).Success)
                        {
                            // The key is the trimmed text before the first '=', and the value is
                            // everything after it, untrimmed. For the row "  KEY = M6" the key is
                            // KEY and the value is " M6".
                            keyName = rows[i].Substring(0, rows[i].IndexOf('=')).Trim();
                            keyValue = rows[i].Substring(rows[i].IndexOf('=') + 1);

                            //処理に必要なキー名に該当するかどうかをチェック
                            if (lstKeyNames.Contains(keyName))
                            {
                                //見つかった
                                blnFindKeyName = true;

                                // The previous wanted key is stored unless the dictionary already
                                // has it, then collection starts over with the new key's value.
                                if (!strKey.Length.Equals(0) && !dicContent.ContainsKey(strKey))
                                {
                                    dicContent.Add(strKey, sb.ToString());
                                }
                                strKey = keyName;
                                sb.Length = 0;
                                sb.Append(keyValue);
                            }
                            else
                            {
                                // A row that looks like an unwanted key is still taken as a
                                // continuation when the collected value ends with a backslash, so
                                // an '=' inside a continued value does not end it.
                                if (sb.Length > 0 && sb[sb.Length - 1].Equals('\\'))
                                {
                                    if (blnFindKeyName)
                                        sb.Append("\r\n" + rows[i]);
                                }
                            }
                        }
                        else            //KeyName以外の行データかどうか
                        {
                            //データが存在する場合(複数行条件文の２行目以降のデータ)
                            if (sb.Length > 0 && sb[sb.Length - 1].Equals('\\'))
                            {
                                // Continuation rows are joined with CRLF and the backslash is
                                // kept. For example, the rows KEY=a\ and b give the value a\
                                // followed by CRLF and b. Once a row does not end with a
                                // backslash, no later non-key row is appended.
                                if (blnFindKeyName)
                                    sb.Append("\r\n" + rows[i]);
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception, such as a duplicate Add, fails the whole parse; _dicContents
                    // then holds only the sections stored before it.
                    return false;
                }
            }
            //JIS指示ブジ読み込み
            _blnFindIndicator = GetValue(enmStandard.JIS, CKEY_JIS_INDICATOR, out _jisIndicator);

            // The indicator was just read from the JIS section, which checkSection guarantees has
            // a header. The method succeeds when at least one section was stored.
            return (_dicContents.Count.Equals(0)) ? false : true;
        }

        /// <summary>
        /// 指定されたセクションとキー名の値を更新する。(行追加もする)
        /// </summary>
        /// <param name="intSection">セクション</param>
        /// <param name="keyName">対象のキー名</param>
        /// <param name="keyValue">値</param>
        public bool UpdateFile(enmStandard intSection, string keyName, string keyValue)
        {
            // Works on a fresh read of the file rather than on _dicContents, so edits made since
            // AnalizeFile are kept; the whole file is written once at the end.
            string strSection = string.Empty;
            //ファイル内に対象セクションが見つかったかのフラグ
            bool blnFindedSec = false;
            //条件文のキーに見つかったかのフラグ
            bool blnFindedKeyName = false;
            //Insert対象行の判別フラグ
            bool blnInsertRow = false;
            //ファイル配列の先頭から数えて対象キーが何行目にあるのか
            int intOffsetRow = 0;
            //Insert対象行のオフセット
            int intInsertOffsetRow = 0;

            //SWAT 穴寸法フォーマットファイルを一旦配列にいれる
            string[] arrRows = File.ReadAllLines(_filePath, Encoding.GetEncoding("SHIFT_JIS"));

            // An empty file returns false before anything is written, so a pending indicator
            // change stays pending.
            if (arrRows == null || arrRows.Length.Equals(0))
                return false;

            //判記号の更新を行った場合は、jis指示ブジを更新する
            if (blnChangeIndicator)
            {
                // Only the first indicator key row at or after the [JIS] header is replaced, with
                // KEY=value and no spacing. Rows continuing its old value are left as they are,
                // and nothing is added if no such row exists.
                for (int i = 0; i < arrRows.Length; i++)
                {
                    //コメントは飛ばす
                    if (Regex.Match(arrRows[i], REGEX_COMMENT).Success)
                        continue;

                    //JISセクション
                    if (Regex.Match(arrRows[i], REGEX_SECTION).Success)
                    {
                        if (arrRows[i].Equals(CSTR_SEC_JIS))
                            blnFindedSec = true;
                    }

                    //KeyName
                    if (blnFindedSec && Regex.Match(arrRows[i], REGEX_KEYNAME).Success)
                    {
                        if (arrRows[i].Substring(0, arrRows[i].IndexOf('=')).Trim().Equals(CKEY_JIS_INDICATOR))
                        {
                            arrRows[i] = CKEY_JIS_INDICATOR + '=' + _jisIndicator;
                            break;
                        }
                    }
                }
                // Both flags are reset so the key search below starts outside any section, and so
                // the indicator is not written again on the next call.
                blnFindedSec = false;
                blnChangeIndicator = false;
            }

            // Only JIS and ISO map to a header; any other value matches no section row, so the
            // method returns false below.
            switch (intSection)
            {
                case enmStandard.JIS:
                    strSection = CSTR_SEC_JIS;
                    break;
                case enmStandard.ISO:
                    strSection = CSTR_SEC_ISO;
                    break;
            }

            // Finds the first row of keyName inside the target section. Other headers switch the
            // flag off again, so a same-named key in the other section is not matched.
            for (int i = 0; i < arrRows.Length; i++)
            {
                //キーが見つかっていない場合は、繰り返しを行う。
                if (!blnFindedKeyName)
                {
                    //コメントは飛ばす
                    if (Regex.Match(arrRows[i], REGEX_COMMENT).Success)
                        continue;

                    //セクション
                    if (Regex.Match(arrRows[i], REGEX_SECTION).Success)
                    {
                        //対象セクション
                        if (arrRows[i].Equals(strSection))
                            blnFindedSec = true;
                        else
                            blnFindedSec = false;
                    }

                    //対象のセクションにいる場合
                    if (blnFindedSec)
                    {
                        //KeyName
                        if (Regex.Match(arrRows[i], REGEX_KEYNAME).Success)
                        {
                            if (arrRows[i].Substring(0, arrRows[i].IndexOf('=')).Trim().Equals(keyName))
                            {
                                //Insert対象行を格納
                                intOffsetRow = i;
                                blnFindedKeyName = true;
                                break;
                            }
                        }
                    }
                }
            }

            // The old value spans from the key row up to the row before the next comment, section,
            // wanted key or row not continued by a backslash. Everything in that span is replaced by one line.
            if (blnFindedSec && blnFindedKeyName)
            {
                // Take rows 10 KEY=a\, 11 b\, 12 c and 13 NEXT=x. The scan stops at row 13 because
                // row 12 has no trailing backslash, so intInsertOffsetRow is 12 and rows 10 to 12
                // are replaced. When the key row is the last row, this loop does not run.
                for (int i = intOffsetRow + 1; i < arrRows.Length; i++)
                {
                    //コメントか、セクション、又は既存のキー名を見つけた場合
                    if (!arrRows[i - 1].EndsWith("\\") ||
                        Regex.Match(arrRows[i], REGEX_COMMENT).Success ||
                        Regex.Match(arrRows[i], REGEX_SECTION).Success ||
                        (Regex.Match(arrRows[i], REGEX_KEYNAME).Success && lstKeyNames.Contains(arrRows[i].Substring(0, arrRows[i].IndexOf('=')).Trim())))
                    {
                        blnInsertRow = true;
                        intInsertOffsetRow = i - 1;
                        break;
                    }
                }
                //挿入対象行が見つからなかった場合、最終行に挿入
                if (!blnInsertRow)
                {
                    // Reached when the old value runs to the end of the file; the last row then
                    // closes the replaced span.
                    intInsertOffsetRow = arrRows.Length - 1;
                    blnInsertRow = true;
                }
            }

            //対象キーが見つからなかった場合
            if (!blnFindedSec || !blnFindedKeyName || !blnInsertRow)
                return false;

            //対象キーが見つかった場合
            string[] _NewRows1 = new string[intOffsetRow];
            // _NewRows1 holds the rows before the key row and _NewRows2 the rows after the span.
            // With 20 rows, the key at row 10 and the span ending at row 12, they hold 10 and 7
            // rows.
            string[] _NewRows2 = new string[arrRows.Length - intInsertOffsetRow - 1];
            StringBuilder sb = new StringBuilder();

            //配列に入れられた、行文字から、新規キーを挿入する為に新規の配列を作る。
            Array.Copy(arrRows, _NewRows1, intOffsetRow);
            Array.Copy(arrRows, intInsertOffsetRow + 1, _NewRows2, 0, _NewRows2.Length);

            // Each block is joined with CRLF and then ended by AppendLine, so the new key=value
            // row sits between the blocks and the file ends with a line break.
            if (_NewRows1.Length != 0)
                sb.AppendLine(string.Join("\r\n", _NewRows1));

            sb.AppendLine(keyName + "=" + keyValue);
            if (_NewRows2.Length != 0)
                sb.AppendLine(string.Join("\r\n", _NewRows2));

            // ファイルに保存
            File.WriteAllText(_filePath, sb.ToString(), Encoding.GetEncoding("SHIFT_JIS"));

            //ディクショナリーの更新
            _dicContents[intSection][keyName] = keyValue;

            // Just before this, the dictionary indexer added the key or replaced its value, so
            // memory and file agree; the section must already exist in _dicContents.
            return true;
        }

        /// <summary>
        /// フォーマットファイル[calloutformat.txt]のセクションの存在チェック
        /// </summary>
        /// <returns></returns>
        private bool checkSection(string[] strRows)
        {
            // Only sets the ISO and JIS flags. Headers must match exactly, so indented headers do
            // not count.
            for (int i = 0; i < strRows.Length; i++)
            {
                try
                {
                    //コメント
                    if (Regex.Match(strRows[i], REGEX_COMMENT).Success)
                        continue;

                    //セクション
                    if (Regex.Match(strRows[i], REGEX_SECTION).Success)
                    {
                        //ISOセクション
                        if (strRows[i].Equals(CSTR_SEC_ISO))
                            _doReadIsoFlg = true;
                        //JISセクション
                        else if (strRows[i].Equals(CSTR_SEC_JIS))
                            _doReadJisFlg = true;
                    }
                }
                catch
                {
                    return false;
                }
            }

            //フォーマットファイルが特定のデータを持っていない場合はfalse
            if (_doReadIsoFlg && _doReadJisFlg)
                return true;

            // A file with only one of the two headers fails here, even if that section holds every
            // needed key.
            return false;
        }
    }
}
