namespace MessageDefine
{
    /// <summary>
    /// Result codes a response carries in its status (0 is success, any other value a failure).
    /// </summary>
    public static class OperationCode
    {
        public const long SUCCESS = 0;
    }
}
