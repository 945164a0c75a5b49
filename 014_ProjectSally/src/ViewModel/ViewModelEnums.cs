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
}
