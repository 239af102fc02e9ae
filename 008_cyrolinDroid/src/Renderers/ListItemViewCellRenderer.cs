/*
 * Adjusts how list rows show selection. When a ListItemViewCell with highlighting turned off is
 * rendered inside a native ListView, the list's selector and cache colour hint are set to
 * transparent, so tapped or scrolled rows show no highlight colour.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using cyrolin.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;
using ListView = Android.Widget.ListView;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(ListItemViewCell), typeof(cyrolin.Droid.Renderers.ListItemViewCellRenderer))]

namespace cyrolin.Droid.Renderers
{
    class ListItemViewCellRenderer : ViewCellRenderer
    {
        protected override View GetCellCore(Cell item, View convertView, ViewGroup parent, Context context)
        {
            var view = base.GetCellCore(item, convertView, parent, context);

            // Parents other than ListView are left alone, and cells with highlighting active keep
            // the default selector. The change applies to the whole list, not just this row.
            if (parent is ListView)
            {
                if (item is ListItemViewCell cell && !cell.IsHighlightActive)
                {
                    //Fixes https://bugzilla.xamarin.com/show_bug.cgi?id=47328
                    var listView = (ListView)parent;
                    listView.SetSelector(Android.Resource.Color.Transparent);
                    listView.CacheColorHint = Color.Transparent;
                }
            }

            return view;
        }
    }
}
