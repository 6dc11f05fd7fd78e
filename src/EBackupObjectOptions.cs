namespace SmartBackup
{
    /// <summary>The options of a backup object; each value is its column in the object list.</summary>
    internal enum EBackupObjectOptions
    {
        IsDirectory = 1,
        IncludeSubdirectories = 2,
        OverwriteIfNewer = 3,
        OverwriteIfLarger = 4,
        CopyonlyArchive = 5,
        CopyOnlyExisting = 6,
        CopyOnlyNew = 7,
        ClearDestination = 8,
        DeleteSource = 9,
        DeleteNonExistingInTarget = 10,
        DeleteNonExistingInSource = 11
    }
}
