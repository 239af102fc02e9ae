namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Represents an event which takes no parameter.
    /// </summary>
    public delegate void EventMethodNoParameter();

    /// <summary>
    /// Represents an event takes with a integer parameter.
    /// </summary>
    /// <param name="aIndex">Index of selected element in adapter.</param>
    public delegate void EventMethodIntParameter(int aIndex);

    /// <summary>
    /// Represents an event takes with a sender and a general parameter.
    /// </summary>
    /// <param name="sender">Sender of this event.</param>
    /// <param name="args">Parameter of this event.</param>
    public delegate void EventMethodSenderInfoParameter(object sender, System.EventArgs args);

    /// <summary>
    /// Represents an event takes with a string parameter.
    /// </summary>
    /// <param name="aInfo">string info of event.</param>
    public delegate void EventMethodStringParameter(string aInfo);
}
