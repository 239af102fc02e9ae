// Stands in for Xamarin.Essentials.Contacts: the stand-in device's address book is empty.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Contacts
    {
        /// <summary>
        /// Takes no CancellationToken, unlike Xamarin.Essentials, whose GetAllAsync has an optional
        /// one.
        /// </summary>
        public static Task<IEnumerable<Contact>> GetAllAsync()
        {
            return Task.FromResult(Enumerable.Empty<Contact>());
        }
    }

    public class Contact
    {
        public string DisplayName { get; }

        public string GivenName { get; }

        public string MiddleName { get; }

        public string FamilyName { get; }

        public List<ContactEmail> Emails { get; } = new List<ContactEmail>();
    }

    public class ContactEmail
    {
        public string EmailAddress { get; }
    }
}
