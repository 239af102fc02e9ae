/*
 * Holds numeric editor settings: format, range, step and decimals, all read from the definitions
 * on each access. It also keeps a cached percent flag, which Init must compute before
 * IsPercentFormat, or any default that depends on it, is read. Init prefers the number format
 * string and falls back to a flag supplied by the caller.
 */
using System;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class NumberEditorConfig : StepsEditorConfig
    {
        private bool? _isPercentFormat;

        /// <summary>
        ///     for performance reasons this is cached
        /// </summary>
        public bool IsPercentFormat
        {
            get
            {
                if (!_isPercentFormat.HasValue)
                    throw new Exception("Please run Init beforehand.");

                return _isPercentFormat.Value;
            }
        }

        public string NumberFormat => Definitions["numberformat"].ToString();

        public double? MinValue => Definitions["minvalue"].ToDouble();

        public double? MaxValue => Definitions["maxvalue"].ToDouble();

        public double? DeltaStep => Definitions["deltastep"].ToDouble();

        public int? Decimals => Definitions["decimals"].ToInt();

        public NumberEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }

        /// <summary>
        /// A format such as "P2" or "p" counts as percent, while "N2" does not; only when no format
        /// is set does the caller's flag decide.
        /// </summary>
        public void Init(bool isPercentFormatHasBeenSetInExcel)
        {
            if (NumberFormat != null)
                _isPercentFormat = NumberFormat.StartsWith("P", StringComparison.OrdinalIgnoreCase);
            else
                _isPercentFormat = isPercentFormatHasBeenSetInExcel;
        }

        /// <summary>
        /// Because ?? short-circuits, IsPercentFormat is read only when deltastep is unset, so only
        /// that case needs Init first. Percent values step by 0.01 (1%), all others by 1.
        /// </summary>
        public virtual double GetDeltaStepOrDefault() =>
            DeltaStep ?? (IsPercentFormat ? 0.01 : 1); // percent: 1% steps, other: 1 steps

        /// <summary>
        /// With no bounds set, the range spans all doubles; double.MinValue is the most negative
        /// double, not the smallest positive one.
        /// </summary>
        public virtual double GetMinValueOrDefault() => MinValue ?? double.MinValue;

        public virtual double GetMaxValueOrDefault() => MaxValue ?? double.MaxValue;
    }
}
