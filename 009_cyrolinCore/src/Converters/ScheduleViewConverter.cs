/*
 * The schedule control uses this converter to turn the bound ScheduleViewMode into the calendar's
 * view; two enums share the name ScheduleView, so the aliases tell them apart.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using ScheduleView = NorneDex.Shared.DAL.Configuration.ScheduleView;
using SfScheduleView = Syncfusion.SfSchedule.XForms.ScheduleView;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Maps the configured schedule view to the calendar's view; other values pass through unchanged.
  /// </summary>
  public class ScheduleViewConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ScheduleView)
      {
        ScheduleView scheduleView = (ScheduleView)value;
        switch (scheduleView)
        {
          case ScheduleView.DayView: return SfScheduleView.DayView;
          case ScheduleView.WeekView: return SfScheduleView.WeekView;
          case ScheduleView.MonthView: return SfScheduleView.MonthView;
          // An undefined value, such as an integer cast to the enum, throws here instead of
          // falling back to a default view as the other converters do.
          default: throw new Exception("Invalid schedule view value: " + scheduleView);
        }
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Only one-way bindings work, because converting back throws.
      throw new NotImplementedException();
    }
  }
}
