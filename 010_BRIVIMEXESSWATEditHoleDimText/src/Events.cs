using System;

namespace BRIVIMEX.ES.SWAT.EditHoleDimText
{
    /// <summary>
    /// コマンド終了イベントハンドラです。
    /// </summary>
    /// <param name="sender">送信元のオブジェクトです。</param>
    /// <param name="e">イベントデータです。</param>
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
}
