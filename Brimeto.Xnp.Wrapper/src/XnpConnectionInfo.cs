namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Specifies connection state of the external XNP client
    /// </summary>
    public class XnpConnectionInfo
    {
        #region Constructors
        public XnpConnectionInfo()
        {
            this.ConnectionState = XnpConnectionState.NotDefined;
            this.Message = "";
        }

        /// <summary>
        /// Message stays null with this overload, unlike the parameterless one, which sets an empty
        /// string.
        /// </summary>
        public XnpConnectionInfo(XnpConnectionState state)
        {
            this.ConnectionState = state;
        }

        public XnpConnectionInfo(XnpConnectionState state, string message)
        {
            this.ConnectionState = state;
            this.Message = message;
        }

        #endregion Constructors

        #region Properties 
        /// <summary>
        /// XnpConnectionState of the external xnp client
        /// </summary>
        public XnpConnectionState ConnectionState { get; set; }

        public string Message { get; set; }


        #endregion Properties 
    }
}
