// Stands in for FlexCel's data validation description of a cell.
namespace FlexCel.Core
{
    public enum TDataValidationDataType
    {
        AnyValue,
        WholeNumber,
        Decimal,
        List,
        Date,
        Time,
        TextLenght,
        Custom
    }

    public enum TDataValidationConditionType
    {
        Between,
        NotBetween,
        Equal,
        NotEqual,
        Greater,
        Less,
        GreaterOrEqual,
        LessOrEqual
    }

    public enum TDataValidationIcon
    {
        Stop,
        Warning,
        Information
    }

    /// <summary>
    /// The data validation of a cell. FirstFormula and SecondFormula are written as for cell A1: the relative
    /// references in them move with the cell they are evaluated for (RecalcRelativeFormula, RecalcRange). An explicit
    /// list is one string constant whose items are separated by '\0'.
    /// </summary>
    public class TDataValidationInfo
    {
        public TDataValidationDataType ValidationType { get; set; }
        public TDataValidationConditionType Condition { get; set; }
        public string FirstFormula { get; set; }
        public string SecondFormula { get; set; }
        public bool IgnoreEmptyCells { get; set; }
        public bool ExplicitList { get; set; }
        public bool ShowErrorBox { get; set; }
        public TDataValidationIcon ErrorIcon { get; set; }
        public string ErrorBoxCaption { get; set; }
        public string ErrorBoxText { get; set; }
        public bool ShowInputBox { get; set; }
        public string InputBoxCaption { get; set; }
        public string InputBoxText { get; set; }
    }
}
