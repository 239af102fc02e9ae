// Stands in for FlexCel's parsed formula tokens: references to cells and ranges, and function calls.
namespace FlexCel.Core
{
    /// <summary>
    /// One token of a parsed formula. Tokens that are not references or functions are plain TBaseParsedTokens.
    /// </summary>
    public class TBaseParsedToken
    {
    }

    public class TTokenFunction : TBaseParsedToken
    {
        public TTokenFunction(string functionName)
        {
            FunctionName = functionName;
        }

        public string FunctionName { get; }
    }

    /// <summary>
    /// A reference to one cell. Address.Sheet is null when the reference has no sheet.
    /// </summary>
    public class TTokenCellAddress : TBaseParsedToken
    {
        public TTokenCellAddress(TCellAddress address)
        {
            Address = address;
        }

        public TCellAddress Address { get; }
    }

    /// <summary>
    /// A reference to a block of cells, with 1-based rows and columns. Sheet1 and Sheet2 are null when the reference
    /// has no sheet.
    /// </summary>
    public class TTokenCellRange : TBaseParsedToken
    {
        public string Sheet1 { get; set; }
        public int Row1 { get; set; }
        public int Col1 { get; set; }
        public string Sheet2 { get; set; }
        public int Row2 { get; set; }
        public int Col2 { get; set; }
    }
}
