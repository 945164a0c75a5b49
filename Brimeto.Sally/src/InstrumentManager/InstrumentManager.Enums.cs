/*
 * Enumerations for instrument state: the validity of angles in tracking events, the active target
 * type, acceleration levels and the angular scan resolution. AngleStatus and AngularScanResolution
 * are byte-backed; the others are uint-backed.
 */
using System;
using Brimeto.Ipc;
using Brimeto.Types;
using Brimeto.Sally.Primitives;

namespace Brimeto.Sally.InstrumentManager
{
    #region Enumerations

    [System.ComponentModel.Description("Status of the angle data in the tracking events")]
    public enum AngleStatus : byte
    {
        [System.ComponentModel.Description("Angles are ok")]
        Ok = 0x0,
        [System.ComponentModel.Description("Invalid angles")]
        Invalid = 0x1
    }

    [System.ComponentModel.Description("The type of target that the instrument is set to measure towards")]
    public enum ActiveTarget : uint
    {
        [System.ComponentModel.Description("Uninitialized")]
        None = 0x00,
        [System.ComponentModel.Description("Prism")]
        Prism = 0x01,
        [System.ComponentModel.Description("Direct reflex")]
        Dr = 0x02
    }

    /// <summary>
    /// No member is 0, so the default value of Acceleration names no level.
    /// </summary>
    [System.ComponentModel.Description("Obsolete, can't find that this is used anywhere")]
    public enum Acceleration : uint
    {
        /// <summary>
        /// Low acceleration
        /// </summary>
        Low = 0x01,
        /// <summary>
        /// Medium acceleration
        /// </summary>
        Medium = 0x02,
        /// <summary>
        /// High acceleration
        /// </summary>
        High = 0x03
    }

    /// <summary>
    /// The interleave count in the descriptions is 4 raised to one less than the member value.
    /// Res05Millirad (2) gives 4, and Res0125Millirad (4) gives 4 × 4 × 4 = 64.
    /// </summary>
    [System.ComponentModel.Description("The scan resolution supported by the instrument")]
    public enum AngularScanResolution : byte
    {
        [System.ComponentModel.Description("Default scan resolution, if smaller then instrument will interleave")]
        Res1Millirad = 1,
        [System.ComponentModel.Description("Interleave 4 times")]
        Res05Millirad = 2,
        [System.ComponentModel.Description("Interleave 16 times")]
        Res025Millirad = 3,
        [System.ComponentModel.Description("Interleave 64 times")]
        Res0125Millirad = 4,
        /// <summary>
        /// Low is an alias with the same value, 1, as Res1Millirad. Both names parse to 1, and
        /// ToString on that value may return either name.
        /// </summary>
        Low = Res1Millirad,
    }

    #endregion
}
