namespace NorneDex.Native.Application.ViewModels.Lists
{
    /// <summary>
    /// Common text fields shared by list items and headers.
    /// </summary>
    public abstract class ListItemViewModel : BaseViewModel
    {
        private string _title;
        private string _body;
        private string _type;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string Body
        {
            get => _body;
            set => SetProperty(ref _body, value);
        }
        public string Type
        {
            get => _type;
            set => SetProperty(ref _type, value);
        }
    }
}
