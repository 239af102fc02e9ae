namespace NorneDex.Native.Domain.AppResource
{
  /// <summary>
  /// Represents wrapper for input parameter (<see cref="NorneDex.Shared.DTO.InputParameter"/>).
  /// This wrap is necessary to provide possibilities to cache and update value of input parameter.
  /// When input parameter value is cached and updated it should be wrapped in new instance of this class
  /// and stored in cache.
  /// </summary>
  public class AppParameters
  {
    /// <summary>
    /// May be null; a changed value needs a new instance, since it is read-only.
    /// </summary>
    public object Value { get; }

    public AppParameters(object value)
    {
      Value = value;
    }
  }
}
