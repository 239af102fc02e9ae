using Xamarin.Forms;

namespace cyrolin.Core.Messages
{
    /// <summary>
    /// Asks the platform to select the whole text of the entry.
    /// </summary>
    public class EntrySelectAllMessage
    {
        public Entry Entry { get; }

        public EntrySelectAllMessage(Entry entry)
        {
            Entry = entry;
        }
    }
}
