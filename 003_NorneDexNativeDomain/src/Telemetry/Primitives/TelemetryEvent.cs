/*
 * Root of the telemetry event records. It holds no data, so equality and hashing depend only on
 * EqualityContract. Derived records extend ToString through PrintMembers.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorneDex.Native.Domain.Telemetry.Primitives;

public abstract record TelemetryEvent
{
    protected virtual Type EqualityContract => typeof(TelemetryEvent);

    /// <summary>
    /// Uses the runtime type, so a concrete subclass reports its own class name even when ToString
    /// prints a base name.
    /// </summary>
    public virtual string GetEventName() => GetType().Name;

    #region Object
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("TelemetryEvent");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        return false;
    }

    public override int GetHashCode()
    {
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

    public virtual bool Equals(TelemetryEvent? other)
    {
        // Any two events with the same EqualityContract are equal at this level; derived records
        // add their own fields to the check.
        return ReferenceEquals(this, other) || (object?)other != null && EqualityContract == other.EqualityContract;
    }

    protected TelemetryEvent(TelemetryEvent original)
    {
    }

    protected TelemetryEvent()
    {
    }

    #endregion
}
