// Stands in for FlexCel's TTableDefinition: an Excel table (list object) with its name and range.
namespace FlexCel.Core
{
    public class TTableDefinition
    {
        public string Name { get; set; }

        public bool HasHeaderRow { get; set; }

        public bool HasAutofilter { get; set; }

        /// <summary>
        /// The table's cells, header row included, in 1-based rows and columns.
        /// </summary>
        public TXlsCellRange Range { get; set; }
    }
}
