using System;
using System.Linq;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.Model.ColorProvider;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.ViewModels
{
    public class UserBadgeViewModel : BaseViewModel
    {
        private string _initials;
        private ElementColor _backgroundColor;

        public string Initials
        {
            get => _initials;
            set => SetProperty(ref _initials, value);
        }
        public ElementColor BackgroundColor
        {
            get => _backgroundColor;
            set => SetProperty(ref _backgroundColor, value);
        }

        public UserBadgeViewModel(string username)
        {
            if (username == null)
            {
                throw new ArgumentNullException(nameof(username));
            }

            // get initials from trimmed username
            char first = '\0', second = '\0';
            var trimmedUsername = username.Trim();
            // An empty separator array splits on any whitespace, and RemoveEmptyEntries drops
            // runs, so "  Ann   Lee " gives ["Ann", "Lee"].
            var parts = trimmedUsername.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
            // two or more words contained in trimmed username
            if (parts.Count() > 1)
            {
                // get first letter of first word
                first = parts[0].FirstOrDefault(c => char.IsLetter(c));
                // get first letter of last word
                second = parts.Last().FirstOrDefault(c => char.IsLetter(c));
            }
            // one word contained in trimmed username
            else if (parts.Length > 0)
            {
                // get all letters of trimmed username
                var characters = parts[0].Where(c => char.IsLetter(c)).ToArray();
                // get first letter
                first = characters.FirstOrDefault();
                // A single word gives its first two letters, e.g. "jo3hn" yields "JO".
                if (characters.Length > 1)
                {
                    // get second letter
                    second = characters[1];
                }
            }

            // The colour comes from whitespace-normalised words, so "Ann  Lee" and " Ann Lee" get
            // the same colour.
            var normalizedUsername = string.Join(" ", parts);

            // sort out invalid symbols
            var removedCharacters = new[] { first, second }.Where(c => char.IsLetter(c)).ToArray();
            // concatenate two letters
            Initials = string.Join(string.Empty, removedCharacters).ToUpper();

            BackgroundColor = UserBadgeColorProvider.GetColorByString(normalizedUsername);
        }
    }
}
