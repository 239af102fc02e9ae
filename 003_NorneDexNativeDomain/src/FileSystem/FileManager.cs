namespace NorneDex.Native.Domain.FileSystem
{
  using System;
  using System.IO;
  using System.Text;
  using System.Threading.Tasks;

  /// <summary>
  /// Class provides path functionality specified for application.
  /// </summary>
  public abstract class FileManager
  {
    /// <summary>
    /// Returns current working folder.
    /// </summary>
    /// <returns>Folder</returns>
    protected abstract Task<IFolder> GetWorkingFolderAsync();

    /// <summary>
    /// Turns a null working folder from a subclass into a DirectoryNotFoundException so callers
    /// never get a null folder.
    /// </summary>
    private async Task<IFolder> GetWorkingFolderOrThrowAsync()
    {
      var result = await GetWorkingFolderAsync();

      if (result == null)
      {
        throw new DirectoryNotFoundException("Working folder is not specified. Please, use GetWorkingFolderAsync to provide working folder");
      }

      return result;
    }

    /// <summary>
    /// Replaces characters in <c>text</c> that are not allowed in
    /// file names with the specified replacement character.
    /// </summary>
    /// <param name="fileName">Text to make into a valid filename. The same string is returned if it is valid already.</param>
    /// <returns>String that has the invalid chars replaced.</returns>
    /// <remarks>
    /// http://msdn.microsoft.com/en-us/library/aa365247.aspx.
    /// </remarks>
    protected virtual string GetSanitizedFilename(string fileName)
    {
      var result = new StringBuilder(fileName);

      // Replaces only these characters with '_'; control characters and names reserved by some
      // platforms pass through unchanged.
      foreach (var c in new[] { '/', '\\', '?', '%', '*', ':', '|', '"', '<', '>' })
      {
        result.Replace(c, '_');
      }

      return result.ToString();
    }

    /// <summary>
    /// Creates empty file in root working directory or replaces existed file.
    /// </summary>
    /// <param name="fileName">File name without extension.</param>
    /// <param name="extension">Extension. Optional.</param>
    /// <returns>IFile instance.</returns>
    public virtual async Task<IFile> CreateFileAsync(string fileName, string extension = null)
    {
      if (string.IsNullOrWhiteSpace(fileName))
      {
        throw new ArgumentNullException(nameof(fileName));
      }

      // The extension is set before sanitizing, so invalid characters inside the extension are
      // replaced too.
      var fileNameWithExtension = CheckOrSetExtension(fileName, extension);
      var fileNameSanitized = GetSanitizedFilename(fileNameWithExtension);

      var rootWorkingFolder = await GetWorkingFolderOrThrowAsync();
      // An existing file with the same sanitized name is overwritten.
      return await rootWorkingFolder.CreateFileAsync(fileNameSanitized, CreationCollisionOption.ReplaceExisting, default);
    }

    /// <summary>
    /// Deletes a file from root working directory.
    /// </summary>
    /// <param name="fileName">File name without extension.</param>
    /// <param name="extension">Extension. Optional.</param>
    public virtual async Task DeleteFileAsync(string fileName, string extension = null)
    {
      var folder = await GetWorkingFolderOrThrowAsync();
      // As in CreateFileAsync, the name is sanitized, so a file created from a name with
      // invalid characters is looked up under the name it was created with.
      string fileNameWithExtension = GetSanitizedFilename(CheckOrSetExtension(fileName, extension));
      var file = await folder.GetFileAsync(fileNameWithExtension, default);
      if (file == null)
      {
        throw new FileNotFoundException("File " + fileNameWithExtension + " not found");
      }

      await file.DeleteAsync();
    }

    /// <summary>
    /// Checks if file name contains extension. Adds extension if it is set as parameter otherwise throws exception.
    /// </summary>
    /// <param name="fileName">File name without extension.</param>
    /// <param name="extention">Extension. Optional.</param>
    /// <returns>File name with extension.</returns>
    protected virtual string CheckOrSetExtension(string fileName, string extention = null)
    {
      if (string.IsNullOrWhiteSpace(fileName))
      {
        throw new ArgumentNullException(nameof(fileName));
      }

      var fileNameWouthExtension = Path.GetFileNameWithoutExtension(fileName);
      var extension = Path.GetExtension(fileName);
      // Leading and trailing dots are removed, so "..report." with extension "csv" becomes
      // "report.csv".
      var fileNameWithExtension = new StringBuilder(fileNameWouthExtension.Trim('.'));

      // An explicit extension replaces one already in the name: "a.txt" with "csv" gives "a.csv".
      if (!string.IsNullOrWhiteSpace(extention))
      {
        fileNameWithExtension.Append("." + extention.Trim('.'));
      }
      else
      {
        fileNameWithExtension.Append("." + extension.Trim('.'));
      }

      fileName = fileNameWithExtension.ToString();
      // With no extension anywhere, the name ends in a bare dot, which HasExtension rejects, so
      // the call throws.
      if (!Path.HasExtension(fileName))
      {
        throw new ArgumentException("Filename doesn't contain extension");
      }

      return fileName;
    }
  }
}
