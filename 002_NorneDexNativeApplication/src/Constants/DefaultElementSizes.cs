namespace NorneDex.Native.Application.Constants
{
    /// <summary>
    /// Default element heights, in the platform's layout units.
    /// </summary>
    public static class DefaultElementSizes
    {
        ///<summary>
        /// Default value is 20
        ///</summary>
        public const double DefaultVerticalPadding = 20;

        ///<summary>
        /// Default value is 90
        ///</summary>
        public const double InputOutput = 90;

        ///<summary>
        /// Default value is 120
        ///</summary>
        public const double Slider = 120;

        ///<summary>
        /// Default value is 60
        ///</summary>
        public const double ActionButton = 60;
    }
}
