namespace SmartBackup
{
    /// <summary>How a backup run ended.</summary>
    internal enum BackupFinishedStates
    {
        Success,
        Failure,
        Abort
    }
}
