namespace ComponentTree
{
    /// <summary>
    /// 構成部品1つ分の組換え設定（コンフィギュレーション変更、置換、削除、追加）
    /// </summary>
    public class RecombineCompoInfo
    {
        public int level;
        public string compoName = string.Empty;
        public string pathName = string.Empty;
        public string configuration = string.Empty;
        public string beforeConfiguration = string.Empty;
        /// <summary>処理内容</summary>
        public string process = string.Empty;
        public string afterPathName = string.Empty;
        public string afterConfiguration = string.Empty;
        public string parentPathName = string.Empty;
    }
}
