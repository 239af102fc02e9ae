namespace cyrolin.Core.Converters
{
  /// <summary>
  /// One entry of a <see cref="LookupValueConverter"/>: the value given for a key.
  /// </summary>
  public interface ILookupValue
  {
    object Key { get; }

    object Value { get; }
  }

  /// <summary>
  /// A typed entry of a <see cref="LookupValueConverter"/>, so that markup can give the key and the
  /// value as text, e.g. <c>&lt;LookupValue x:TypeArguments="x:Boolean, Color" Key="True" Value="Black" /&gt;</c>.
  /// </summary>
  public class LookupValue<TKey, TValue> : ILookupValue
  {
    public TKey Key { get; set; }

    public TValue Value { get; set; }

    object ILookupValue.Key => Key;

    object ILookupValue.Value => Value;
  }
}
