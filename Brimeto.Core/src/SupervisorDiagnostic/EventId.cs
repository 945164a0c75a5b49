/*
 * Diagnostic event ids; RunProcessCompleted shares the number 19 with FunctionId.RunProcess.
 */
namespace Brimeto.Core.SupervisorDiagnostic
{
    public enum EventId : byte
    {
        RunProcessCompleted = 19,
    }
}
