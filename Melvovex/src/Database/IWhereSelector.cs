/*
 * Contract for objects that supply an SQL command string through SQLCommand.
 */
namespace Melvovex.Database {
    public interface IWhereSelector
    {
        string SQLCommand { get; }
    }
}
