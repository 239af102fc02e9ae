using System;
using System.Linq;
using System.Collections.Generic;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Splits the string representing full name into firstName and lastName.
    /// </summary>
    public sealed class FullNameSplitter
    {
        /// <summary>
        /// First name(s).
        /// </summary>
        public string FirstName { get; }

        /// <summary>
        /// Last name.
        /// </summary>
        public string LastName { get; }

        /// <summary>
        /// Splits the full name into firstname and lastname.
        /// In case of <paramref name="fullName"/> having only one name, it becomes firstName.
        /// In case of <paramref name="fullName"/> having multiple names, last one becomes lastName.
        /// </summary>
        /// <param name="fullName">Full name string.</param>
        public FullNameSplitter(string fullName)
        {
            // Splitting on single spaces leaves empty entries for repeated spaces, which the
            // filter drops. Example: "  Ann  Marie Lee " gives ["Ann", "Marie", "Lee"]. A null
            // input gives an empty list.
            var names = fullName?.Trim().Split(' ').
                Where(str => !string.IsNullOrWhiteSpace(str)).ToList()
                ?? new List<string>();

            if (names.Count > 1)
            {
                // All names but the last form the first name, for example "Ann Marie" and last
                // name "Lee".
                FirstName = string.Join(" ", names.Select(x => x.Trim()).Take(names.Count - 1));
                LastName = names.LastOrDefault();
            }
            else
            {
                // With one name LastName stays null; with none both are null.
                FirstName = names.FirstOrDefault();
            }
        }
    }
}
