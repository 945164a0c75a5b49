namespace MessageDefine
{
    /// <summary>
    /// プリズムタイプ
    /// </summary>
    /// <remarks>
    /// [enum一覧]
    /// || 名称             | 値  | 説明                 
    /// ||------------------|-----|----------------------
    /// |  カスタム         | 0   | カスタム             
    /// |  Sシリーズ360°    | 1   | Sシリーズ360°プリズム
    /// |  Sシリーズマルチ   | 2   | Sシリーズマルチプリズム
    /// </remarks>
    public enum em_PrismType
    {
        /// <summary>
        /// Custom is 0, so an unset prism type defaults to the custom prism rather than to one of
        /// the S-series types.
        /// </summary>
        Custom = 0,
        SSeries_360 = 1,
        /// <summary>
        /// The table calls this the multi prism. The member name adds "Track" but keeps the same
        /// value, 2.
        /// </summary>
        SSeries_Multi_Track = 2
    }
}
