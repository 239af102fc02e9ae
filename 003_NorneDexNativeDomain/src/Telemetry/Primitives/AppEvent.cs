/*
 * Base for telemetry events tied to one app. It holds a TelemetryApp, exposes its id and name, and
 * adds that app to the inherited text form, hash and equality. Because TelemetryApp keeps
 * reference equality, two events match only when they share the same app instance. The same id
 * converted twice gives two instances, so those events are unequal.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorneDex.Native.Domain.Telemetry.Primitives;

public abstract record AppEvent(TelemetryApp App) : TelemetryEvent
{
    protected override Type EqualityContract => typeof(AppEvent);
    protected TelemetryApp App { get; } = App;

    public string AppId => App.Id;
    public string AppName => App.Name;

    #region Object
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AppEvent");
        builder.Append(" { ");
        // The root PrintMembers writes nothing and returns false, so the output reads like
        // AppEvent { AppId = a1, AppName = Maps }.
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
        builder.Append("AppId = ");
        builder.Append(this.AppId);
        builder.Append(", AppName = ");
        builder.Append(this.AppName);
        return true;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode() * -1521134295 + EqualityComparer<TelemetryApp>.Default.GetHashCode(App);
    }

    public virtual bool Equals(AppEvent? other)
    {
        // base.Equals returns false for null, so other.App is read only when other exists.
        return ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<TelemetryApp>.Default.Equals(App, other.App);
    }

    protected AppEvent(AppEvent original) : base(original)
    {
        App = original.App;
    }

    #endregion
}
