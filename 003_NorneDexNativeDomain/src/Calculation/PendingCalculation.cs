/*
 * Holds a calculation's id, its app id and its named input values.
 */
namespace NorneDex.Native.Domain.Calculation
{
  using System.Collections.Generic;

  public class PendingCalculation
  {
    public string Id { get; set; }

    public string AppId { get; set; }

    public Dictionary<string, object> Values { get; set; }
  }
}
