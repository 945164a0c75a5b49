namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Concrete XNP device handler to enable generic interaction with other devices
    /// using the simplified XNP Wrapper interface.
    /// </summary>
    public class GenericDeviceHandler : DeviceHandlerBase
    {
        #region Constructors
        /// <summary>
        /// Uses the parameterless base constructor; Initialize must be called before use, or
        /// _xnpClient stays null.
        /// </summary>
        public GenericDeviceHandler()
            : base()
        { }
        
        #endregion Constructors
    }
}
