// Stands in for PCLStorage's FileAccess, CreationCollisionOption and ExistenceCheckResult. The
// product casts its own enums of the same names to these by number, so the numbers are fixed here.
namespace PCLStorage
{
    public enum FileAccess
    {
        Read = 0,
        ReadAndWrite = 1
    }

    public enum CreationCollisionOption
    {
        ReplaceExisting = 1,
        OpenIfExists = 3
    }

    public enum ExistenceCheckResult
    {
        NotFound = 0,
        FileExists = 1,
        FolderExists = 2
    }
}
