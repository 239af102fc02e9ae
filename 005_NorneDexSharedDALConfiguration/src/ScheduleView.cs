namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// The period a schedule element shows at once.
    /// </summary>
    public enum ScheduleView
    {
        DayView,
        WeekView,
        MonthView
    }
}
