/*
 * Base for telemetry events tied to one hub. It mirrors the app event pattern: it stores a
 * TelemetryHub and exposes HubId and HubName. Text output, hashing and equality each extend the
 * root record with that hub. Equality compares the hub by reference, since TelemetryHub has no
 * value equality.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorneDex.Native.Domain.Telemetry.Primitives;

public abstract record HubEvent(TelemetryHub Hub) : TelemetryEvent
{
    /// <summary>
    /// Derived records that do not override this compare with each other as HubEvent, provided
    /// their hubs match.
    /// </summary>
    protected override Type EqualityContract => typeof(HubEvent);
    protected TelemetryHub Hub { get; } = Hub;

    public string HubId => Hub.Id;
    public string HubName => Hub.Name;

    #region Object
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("HubEvent");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("HubId = ");
        builder.Append(this.HubId);
        builder.Append(", HubName = ");
        builder.Append(this.HubName);
        return true;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode() * -1521134295 + EqualityComparer<TelemetryHub>.Default.GetHashCode(Hub);
    }

    public virtual bool Equals(HubEvent? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<TelemetryHub>.Default.Equals(Hub, other.Hub);
    }

    protected HubEvent(HubEvent original) : base(original)
    {
        // The copy shares the original's TelemetryHub instance, so copies stay equal to the
        // original.
        Hub = original.Hub;
    }

    #endregion
}
