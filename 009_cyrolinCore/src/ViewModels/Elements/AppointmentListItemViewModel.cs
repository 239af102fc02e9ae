using System;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using Xamarin.Forms;

namespace cyrolin.Core.ViewModels.Elements
{
    /// <summary>
    /// One appointment of a schedule, made from a list row.
    /// </summary>
    public class AppointmentListItemViewModel : BaseViewModel
    {
        /// <summary>
        /// The row the appointment comes from, for its details.
        /// </summary>
        public object Row { get; }

        public string Title { get; }

        public ElementColor BackgroundColor { get; }

        /// <summary>
        /// The background colour as the schedule control takes it.
        /// </summary>
        public Color CastedBackgroundColor => BackgroundColor.ToColor();

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        public AppointmentListItemViewModel(object row, string title, ElementColor backgroundColor, DateTime startDate, DateTime endDate)
        {
            Row = row ?? throw new ArgumentNullException(nameof(row));
            Title = title;
            BackgroundColor = backgroundColor;
            StartDate = startDate;
            EndDate = endDate;
        }
    }
}
