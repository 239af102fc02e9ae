/*
 * Message that ListDrilldownManager sends after ReloadAsync has stored new results; a manager is
 * required.
 */
namespace NorneDex.Native.Domain.ListDrilldown
{
  public class ListDrilldownCompletedMessage
  {
    public ListDrilldownManager Manager { get; }

    public ListDrilldownCompletedMessage(ListDrilldownManager manager)
    {
      Manager = manager ?? throw new System.ArgumentNullException(nameof(manager));
    }
  }
}
