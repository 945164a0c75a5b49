namespace Brimeto.Sally.Bf52 {
    /// <summary>
    /// Function specific variants of the XNP function that BF52 responds to.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// Only one function variant is defined, so value 1 is the only code this module's function
        /// handler can name.
        /// </summary>
        SetRuntimeDataEventRate = 1 ///< Set the rate for transferring run-time data (not implemented)
    }
}
