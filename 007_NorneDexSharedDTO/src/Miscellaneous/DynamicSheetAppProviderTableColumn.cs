/*
 * Names one column and gives its data type as a string.
 */
namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetAppProviderTableColumn
    {
        public string Name { get; set; }

        public string DataType { get; set; }
    }
}
