// Enumerations the program reads; members gathered from their uses, values from the casts,
// stored numbers and comments where the code shows them, otherwise declaration order.
namespace ProjectSally.View
{
    public enum IconType
    {
        Information,
        Confirm,
        Warning,
        Error,
    }
}
