namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// プログレスバー値セット デリゲート
    /// </summary>
    /// <param name="value">プログレスバーの値</param>
    public delegate void SetVal(int value);

    /// <summary>
    /// 結果表示 デリゲート
    /// </summary>
    /// <param name="message">結果メッセージ</param>
    public delegate void SetResultMessageDelegate(string message);

    /// <summary>
    /// ジョブ起動 デリゲート
    /// </summary>
    public delegate void TaskRun();
}
