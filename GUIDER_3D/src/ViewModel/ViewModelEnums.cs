// Enumerations the program reads; members gathered from their uses, values from the casts,
// stored numbers and comments where the code shows them, otherwise declaration order.
namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Kind of a round of sightings; Multilateral, Boundary, Protruding and Situation are 0 to 3 (the model casts a list index to this type).
    /// </summary>
    public enum TsuikaiType
    {
        Multilateral = 0,
        Boundary,
        Protruding,
        Situation,
        None,
    }

    /// <summary>
    /// Number of rounds: Half 0, One 1, Two 2 (cast from the stored counts).
    /// </summary>
    public enum TsuikaiSet
    {
        Half,
        One,
        Two,
        Full,
    }

    public enum AutoMeasureMode
    {
        None,
        Half,
        All,
        Stop,
    }

    public enum InputType
    {
        No,
        Name,
        Number,
    }
}

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Count of rounds of a sighting kind; its number is the count (Half 0, One 1, Two 2, Three 3),
    /// which the settings read back through a cast.
    /// </summary>
    public enum TsuikaiCount
    {
        Half = 0,
        One = 1,
        Two = 2,
        Three = 3,
    }

    /// <summary>Weather setting of the instrument conditions.</summary>
    public enum WeatherType
    {
    }

    /// <summary>Wind setting of the instrument conditions.</summary>
    public enum WindType
    {
    }

    /// <summary>Direction new point numbers count in.</summary>
    public enum CountType
    {
        UP,
        DOWN,
    }

    /// <summary>Which lines of a cross-section the search returns.</summary>
    public enum DanmenSearch
    {
        Main,
        Hojo,
    }

    /// <summary>Results of the cross-section services (ints).</summary>
    public static class ErrorTypes
    {
        public const int Normal = 0;
    }
}

namespace ProjectSally.ViewModel
{
    /// <summary>Start or end point of a cross-section memo (S/E).</summary>
    public enum SisyuType
    {
        Start,
        End,
    }

    /// <summary>
    /// Survey method of a cross-section route (stored as an int in the benchmark record).
    /// </summary>
    public enum JudanKansokuType
    {
        KETSUGO,
        HEIGO,
        KAIHO,
    }

    public enum ZengoType
    {
        Front,
        Rear,
    }

    /// <summary>
    /// Stored mode of the area angle setting: 0 All, 1 Specific, 2 Focus.
    /// </summary>
    public enum KakusetType
    {
        All = 0,
        Specific = 1,
        Focus = 2,
    }

    /// <summary>
    /// How converted coordinates are saved (the stored 0 and 1).
    /// </summary>
    public enum SaveType
    {
        Overwrite = 0,
        Register = 1,
    }

    public enum TurnTo
    {
        Right,
        Down,
        Left,
        Up,
    }

    /// <summary>
    /// The function keys of the program screens: F1 is the left button (0), F6 the right one (5).
    /// </summary>
    public static class Button
    {
        public const int F1 = 0;
        public const int F2 = 1;
        public const int F3 = 2;
        public const int F4 = 3;
        public const int F5 = 4;
        public const int F6 = 5;
    }

    /// <summary>
    /// The same function keys numbered from 1 (BTN1 is button 0).
    /// </summary>
    public enum DialogButtonID
    {
        BTN1 = 0,
        BTN2,
        BTN3,
        BTN4,
        BTN5,
        BTN6,
    }

    /// <summary>
    /// The two pages of the stakeout guidance screen.
    /// </summary>
    public enum StakeoutGuidancePage
    {
        Guidance,
        Distance,
    }

    /// <summary>
    /// The loop counters of the cross-section calculation run.
    /// </summary>
    public class EventIdx
    {
        public int kk;
        public int ii;
        public int jj;
        public int kcnt;
    }

    /// <summary>
    /// Distance kind that the stakeout's station setup stores in its backsight record
    /// (DbCollimationData.DataType); only Slope is named, so its number is the declaration order.
    /// </summary>
    public enum SDType
    {
        Slope,
    }

    /// <summary>
    /// Data kind that the coordinate collection's station setup stores in its backsight record
    /// (DbCollimationData.DataType); only H is named, so its number is the declaration order.
    /// </summary>
    public enum MeasureDataType
    {
        H,
    }
}

namespace ProjectSally.Model
{
    public enum JudanSeekType
    {
        STN,
        TUI,
    }

    public enum KikaiSelectType
    {
        All,
        Specifiyied,
    }
}

namespace ProjectSally.Controls
{
    /// <summary>
    /// Marks and lines of the overview drawings (<see cref="VisualData"/>).
    /// </summary>
    public enum Design
    {
        Rectangle,
        Ellipse,
        Circle,
        Triangle,
        InvertedTriangle,
        Cross,
        Plus,
        Stakeout,
        StakeoutCompleted,
    }

    public enum Connect
    {
        Normal,
        Dash,
    }
}

namespace CommonPacket
{
    /// <summary>
    /// Measuring state: 0 standard off, 1 standard on, 2 tracking off, 3 tracking on.
    /// </summary>
    public enum MeasureState
    {
        StandardOff = 0,
        StandardOn = 1,
        TrackingOff = 2,
        TrackingOn = 3,
    }

    public enum DisplayMode
    {
        AVD,
        AEh,
        LEP,
    }
}
