namespace ProjectSally
{
    /// <summary>
    /// Logging helpers the models import statically.
    /// </summary>
    public static class LogUtility
    {
    }
}
