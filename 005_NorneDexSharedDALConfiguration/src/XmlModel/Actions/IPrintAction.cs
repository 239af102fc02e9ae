namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    /// <summary>
    /// An action that prints a sheet to a PDF file; each name may instead come from a cell.
    /// </summary>
    public interface IPrintAction
    {
        string Sheet { get; }

        string SheetCell { get; }

        string FileName { get; }

        string FileNameCell { get; }
    }
}
