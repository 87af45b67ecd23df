using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace TemplateDesign.Common
{
    /// <summary>
    /// 共通処理（ログ、ファイル/フォルダ、値の変換と丸め）
    /// </summary>
    public static class Cls_Utility
    {
        /// <summary>ログを書くかどうか</summary>
        public static bool WriteLogKey = false;

        /// <summary>ログファイルのパス</summary>
        public static string LogFilePath = string.Empty;

        /// <summary>次に書くログの行番号</summary>
        public static int LogLineNo = 1;

        /// <summary>ログを1行書く（WriteLogKeyがtrueの時だけ）</summary>
        public static void WriteLog(string message)
        {
            if (!WriteLogKey || string.IsNullOrEmpty(LogFilePath)) return;
            try
            {
                File.AppendAllText(LogFilePath, string.Format("{0:00000} {1:yyyy/MM/dd HH:mm:ss} {2}{3}", LogLineNo++, DateTime.Now, message, Environment.NewLine));
            }
            catch (IOException) { }
        }

        public static bool func_ExistFile(string path)
        {
            // '\' separates folders, as in the paths the tool's settings give.
            return File.Exists(path.Replace('\\', Path.DirectorySeparatorChar));
        }

        public static bool func_ExistFolder(string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);
        }

        /// <summary>フォルダ作成（既にあれば何もしない）</summary>
        public static bool func_CreateFolder(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>大文字と小文字、全角と半角、ひらがなとカタカナを区別しない文字列比較（"テキスト"と"ﾃｷｽﾄ"は同じ）</summary>
        public static bool func_IsCompareString(string a, string b)
        {
            return string.Compare(a, b, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreKanaType) == 0;
        }

        /// <summary>配列やリストを型付きの配列に（nullは空の配列）</summary>
        public static T[] func_ObjectToArray<T>(object value)
        {
            return value == null ? new T[0] : ((IEnumerable)value).Cast<T>().ToArray();
        }

        public static string func_ValueToString(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>数値への変換（数値でなければ0）</summary>
        public static double func_ValueToDouble(object value)
        {
            double result;
            return double.TryParse(func_ValueToString(value), out result) ? result : 0;
        }

        /// <summary>四捨五入</summary>
        public static double func_Round(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static double func_RadianToDegree(double radian)
        {
            return radian * 180.0 / Math.PI;
        }

        /// <summary>直角三角形：高さと底辺側の角度（度）から底辺を求める</summary>
        public static double func_RightTriangle_CalcButtonFromHeightAngle(double height, double angle)
        {
            return height / Math.Tan(angle * Math.PI / 180.0);
        }
    }
}
