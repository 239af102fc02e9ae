using System.Collections.Generic;

namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// The values between two bounds; a missing bound leaves that side open-ended. With Complement set, the interval
    /// holds the values outside the bounds instead.
    /// </summary>
    public class Interval<T>
    {
        public IntervalBound<T> LeftBound { get; set; }

        public IntervalBound<T> RightBound { get; set; }

        public bool Complement { get; set; }

        public bool Within(T value)
        {
            var comparer = Comparer<T>.Default;
            bool inside = true;
            if (LeftBound != null)
            {
                int compared = comparer.Compare(value, LeftBound.Value);
                inside = LeftBound.IsOpen ? compared > 0 : compared >= 0;
            }
            if (inside && RightBound != null)
            {
                int compared = comparer.Compare(value, RightBound.Value);
                inside = RightBound.IsOpen ? compared < 0 : compared <= 0;
            }
            return Complement ? !inside : inside;
        }
    }
}
