/*
 * Partial view class whose constructor only loads its paired XAML layout.
 */
namespace cyrolin.Core.Controls.Notifications
{
    public partial class NotificationView : ListItemViewCell
    {
        public NotificationView()
        {
            InitializeComponent();
        }
    }
}
