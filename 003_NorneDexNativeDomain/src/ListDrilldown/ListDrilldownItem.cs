/*
 * One distinct key-column value in a drilldown, with its display text, the count of matching rows
 * and per-sum-column totals keyed by zero-based column index.
 */
namespace NorneDex.Native.Domain.ListDrilldown
{
  using System.Collections.Generic;

  public class ListDrilldownItem
  {
    public object Value { get; }

    public string DisplayText { get; }

    public int Count { get; set; }

    public Dictionary<int, double> Sums { get; } = new Dictionary<int, double>();

    public ListDrilldownItem(object value, string displayText)
    {
      Value = value;
      DisplayText = displayText;
    }
  }
}
