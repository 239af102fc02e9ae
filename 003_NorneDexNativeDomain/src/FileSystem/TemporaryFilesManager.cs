namespace NorneDex.Native.Domain.FileSystem
{
  using System;
  using System.Threading.Tasks;

  /// <summary>
  /// Class provides path functionality specified for temporary folder.
  /// </summary>
  public class TemporaryFilesManager: FileManager
  {
    private static Task<IFolder> GetFolderAsync()
    {
      return ServiceLocatorCore.FileSystemService.GetTempFolderAsync();
    }

    /// <summary>
    /// Returns current working folder.
    /// </summary>
    /// <returns>Folder.</returns>
    protected override Task<IFolder> GetWorkingFolderAsync()
    {
      return GetFolderAsync();
    }

    /// <summary>
    /// Returns true iff the path is a path this manager can handle.
    /// </summary>
    /// <param name="pathToFile">Path to file that is checked.</param>
    public static async Task<bool> CanFileBeHandledByManager(string pathToFile)
    {
      if (string.IsNullOrWhiteSpace(pathToFile))
      {
        throw new System.ArgumentNullException(nameof(pathToFile));
      }

      // A null temporary folder surfaces as an exception rather than a false result.
      var workingFolder = await GetFolderAsync();
      if (workingFolder == null)
      {
        throw new NullReferenceException("Working folder for TemporaryFilesManager is not defined.");
      }

      // A plain case-insensitive prefix test; a sibling folder whose path starts with the same
      // text also matches.
      return pathToFile.StartsWith(workingFolder.Path, StringComparison.OrdinalIgnoreCase);
    }
  }
}
