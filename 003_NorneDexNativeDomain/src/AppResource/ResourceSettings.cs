/*
 * Holds per-resource user settings. The nullable flags can be unset as well as true or false, and
 * LastUsedValues maps keys to stored values.
 */
namespace NorneDex.Native.Domain.AppResource
{
  using System.Collections.Generic;
  using NorneDex.Shared.DTO;

  public class ResourceSettings
  {
    public int OpenCounter { get; set; }

    public bool SaveValuesPromptShown { get; set; }

    public bool? ShowListWhenFiltering { get; set; }

    public bool? LoadLastUsedValues { get; set; }

    public bool? DidUserChooseFullscreen { get; set; }

    public Dictionary<string, object> LastUsedValues { get; set; }

    public AppEvaluationStatus EvaluationStatus { get; set; }
  }
}
