namespace MessageDefine
{
    /// <summary>
    /// 通信状態
    /// </summary>
    /// <remarks>
    /// [enum一覧]
    /// || 名称         | 値 | 説明    
    /// ||--------------|----|---------
    /// |  接続済み     | 0  | 接続済み
    /// |  接続試行中   | 1  | 接続中  
    /// |  切断         | 2  | 未接続  
    /// |  切断中       | 3  | 切断中  
    /// |  リンクダウン | 4  | リンクダウン
    /// </remarks>
    public enum em_ConnectionState
    {
        /// <summary>
        /// Connected is 0, so a default or uninitialised value of this enum reads as connected, not
        /// as disconnected.
        /// </summary>
        Connected = 0,
        Connecting = 1,
        Disconnected = 2,
        Disconnecting = 3,
        /// <summary>
        /// LinkDown is kept apart from Disconnected (2), which is listed as not connected in the
        /// table above.
        /// </summary>
        LinkDown = 4
    }
}
