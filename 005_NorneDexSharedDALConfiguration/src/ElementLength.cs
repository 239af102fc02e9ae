namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// A configured width or height: a value with its unit.
    /// </summary>
    public struct ElementLength
    {
        /// <summary>
        /// Sized to the content.
        /// </summary>
        public static readonly ElementLength Auto = new ElementLength(0, ElementUnitType.Auto);

        /// <summary>
        /// One share of the space left over.
        /// </summary>
        public static readonly ElementLength Star = new ElementLength(1, ElementUnitType.Star);

        public ElementLength(double value, ElementUnitType type)
        {
            Value = value;
            Type = type;
        }

        public double Value { get; }

        public ElementUnitType Type { get; }
    }
}
