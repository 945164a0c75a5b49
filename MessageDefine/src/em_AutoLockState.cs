namespace MessageDefine
{
    /// <summary>
    /// ロック状態種別
    /// </summary>
    /// <remarks>
    /// [enum一覧]
    /// || 名称           | 値  | 説明       
    /// ||----------------|-----|------------
    /// |  ロック中        | 2   | ロック中   
    /// |  ロックオフ      | 0   | ロック未実行
    /// |  ロック実行中    | 1   | ロック実行中
    /// |  ノンプリズム    | 3   | ノンプリズム
    /// </remarks>
    public enum em_AutoLockState
    {
        /// <summary>
        /// The values do not follow the order of the table above. AutoLockOn = 1 means a lock is in
        /// progress, and AutoLocked = 2 means the lock has been acquired. Zero is the default of an
        /// unset field.
        /// </summary>
        AutoLockOff = 0,
        AutoLockOn = 1,
        AutoLocked = 2,
        /// <summary>
        /// NonPrism is the only member that is not a lock step. It shares the enum so one value can
        /// report either the lock progress or the non-prism mode.
        /// </summary>
        NonPrism = 3
    }
}
