/*
 * Message that ListDrilldownManager sends when ReloadAsync starts, before any work is done; a
 * manager is required.
 */
namespace NorneDex.Native.Domain.ListDrilldown
{
  public class ListDrilldownStartedMessage
  {
    public ListDrilldownManager Manager { get; }

    public ListDrilldownStartedMessage(ListDrilldownManager manager)
    {
      Manager = manager ?? throw new System.ArgumentNullException(nameof(manager));
    }
  }
}
