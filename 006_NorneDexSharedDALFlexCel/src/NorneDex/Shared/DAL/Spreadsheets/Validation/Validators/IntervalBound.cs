namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// One end of an interval; an open bound leaves its own value out.
    /// </summary>
    public class IntervalBound<T>
    {
        public T Value { get; set; }

        public bool IsOpen { get; set; }
    }
}
