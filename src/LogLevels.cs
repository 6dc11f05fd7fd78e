namespace SmartBackup
{
    /// <summary>Levels of HtmlLogger in rising order: a logger keeps the messages up to its own level.</summary>
    public enum LogLevels
    {
        ERROR,
        WARN,
        INFO,
        DEBUG
    }
}
