namespace MessageDefine
{
    /// <summary>
    /// 傾斜状態
    /// </summary>
    /// <remarks>
    /// [enum一覧]
    /// || 名称     | 値 | 説明 |
    /// ||----------|----|------|
    /// |  正常     | 0  | 正常 |
    /// |  範囲外   | 1  | 範囲外 |
    /// |  不明     | 2  | 不明 |
    /// |  要確認   | 3  | 要確認 |
    /// |  要補正   | 4  | 要補正 |
    /// </remarks>
    public enum em_TiltState
    {
        /// <summary>
        /// Ok is 0, so a default value reads as normal tilt. Unknown is 2, not 0, so an
        /// uninitialised state cannot be told from a measured normal one.
        /// </summary>
        Ok = 0,
        OutOfRange = 1,
        Unknown = 2,
        NeedsCheck = 3,
        NeedsCalibration = 4
    }

    /// <summary>
    /// トータルステーションの旋回状態
    /// </summary>
    /// <remarks>
    /// [enum一覧]
    /// || 名称     | 値  | 説明                 
    /// ||----------|-----|----------------------
    /// |  動作中   | 0   | 動作中(回転速度が0以上)
    /// |  停止中  | 1    | 停止中(回転速度が0)   
    /// </remarks>
    public enum em_TurnToState
    {
        /// <summary>
        /// Turning is 0, so a default value reads as turning. The table defines it as a speed above
        /// zero and NotTurning as a speed of exactly zero.
        /// </summary>
        Turning = 0,
        NotTurning = 1
    }

    /// <summary>
    /// ジョイスティックで旋回中の状態
    /// </summary>
    /// <remarks>
    /// [enum一覧]
    /// || 名称 | 値  | 説明     
    /// ||------|-----|----------
    /// |  開始 | 0   | 旋回開始中
    /// |  旋回 | 1   | 旋回中  
    /// |  停止 | 2   | 停止中   
    /// |  停止 | 3   | 停止済み
    /// </remarks>
    public enum em_TurningState
    {
        /// <summary>
        /// This is a four-step joystick cycle: Starting, then Turning, then Stopping, then
        /// NotTurning. It is distinct from em_TurnToState, whose values are reversed in meaning.
        /// </summary>
        Starting = 0,
        Turning = 1,
        Stopping = 2,
        /// <summary>
        /// The table above gives both 2 and 3 the same short name. Stopping is still braking, while
        /// NotTurning means fully stopped.
        /// </summary>
        NotTurning = 3
    }

    /// <summary>
    /// ホワイトバランスタイプ
    /// </summary>
    /// <remarks>
    /// [enum一覧]
    /// || 名称               | 値  | 説明            
    /// ||-----------------|-----|---------------
    /// |  自動             | 0   | 自動
    /// |  自動(簡易)       | 1   | 自動(簡易)
    /// |  昼光             | 2   | 昼光           
    /// |  曇              | 3   | 曇             
    /// |  白熱電球         | 4   | 白熱電球        
    /// |  ネオン           | 5   | ネオン          
    /// </remarks>
    public enum em_WhiteBalanceType
    {
        /// <summary>
        /// Automatic is 0 and therefore the default. AutomaticSimple (1) is a separate automatic
        /// mode, not a fallback.
        /// </summary>
        Automatic = 0,
        AutomaticSimple = 1,
        Daylight = 2,
        Cloudy = 3,
        LightBulb = 4,
        Neon = 5
    }
}
