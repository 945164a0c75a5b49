namespace Brimeto.Sally.ServoTest
{
    /// <summary>
    /// Parameter used in ServoTest.ApplyRb
    /// </summary>
    public enum ApplyRbsMode : uint
    {
        /// <summary>
        /// Values start at 1; 0 is None.
        /// </summary>
        HorOpen = 1,          // Horizontal open reaction ball
        /// <summary>
        /// Value 2 selects the vertical axis.
        /// </summary>
        VertOpen = 2,         // Vertical open reaction ball
        None = 0,
    }
}
