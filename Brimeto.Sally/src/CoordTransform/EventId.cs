namespace Brimeto.Sally.CoordTransform {
    /// <summary>
    /// Event ID.
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// The older transform event keeps number 1 so that it cannot be reused, and the current
        /// one is 2.
        /// </summary>
        TelescopeToInstrumentTransform_Obsolete = 1, ///< Event for frame transformation, replaced by second version
        TelescopeToInstrumentTransform = 2, ///< Event for frame transformation
    }
}
