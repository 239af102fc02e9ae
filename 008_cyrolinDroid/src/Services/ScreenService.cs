/*
 * Finds the Xamarin.Forms elements under a point given in screen coordinates. It walks the native
 * view tree from the activity's content view. It descends only into visible views whose on-screen
 * rectangle, converted from pixels to device-independent units, contains the point. Matches are
 * collected parent first, then filtered to views that are Forms renderers and reversed, so the
 * innermost element comes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using cyrolin.Core.Services.Platform;
using View = Android.Views.View;
using Point = Xamarin.Forms.Point;
using Rect = Android.Graphics.Rect;

namespace cyrolin.Droid.Services
{
	class ScreenService : ScreenServiceBase
	{
		public override IEnumerable<VisualElement> FindElementsInScreenCoordinates(Point point)
		{
            var result = new List<View>();
            var view = MainActivity.Instance.FindViewById(Android.Resource.Id.Content); //https://blog.xamarin.com/intro-material-design-fragments-xamarin-android/ - 
            FindViewsInBoundaries(view, point, ref result);
            return result.OfType<IVisualElementRenderer>().Select(x => x.Element).Reverse().ToList();
        }

        void FindViewsInBoundaries(View view, Point p, ref List<View> viewsInBoundaries)
        {
            // Views that are invisible or gone are skipped together with all their children.
            if (view.Visibility != ViewStates.Visible)
            {
                return;
            }

            var temp = new Rect();
            view.GetGlobalVisibleRect(temp);
            // The bounds are converted to device-independent units so they can be compared with
            // the point: for example, a view at pixel 300 on a density-2 screen starts at 150.
            var boundaries = new Rectangle(MainActivity.Instance.FromPixels(temp.Left), MainActivity.Instance.FromPixels(temp.Top), MainActivity.Instance.FromPixels(temp.Width()), MainActivity.Instance.FromPixels(temp.Height()));
            
            // Children are visited only when their parent contains the point, which prunes the
            // search to the branch under the point.
            if (boundaries.Contains(p))
            {
                viewsInBoundaries.Add(view);
                
                if(view is ViewGroup viewGroup)
                {
                    for(var i = 0; i < viewGroup.ChildCount; i++)
                    {
                        var child = viewGroup.GetChildAt(i);
                        FindViewsInBoundaries(child, p, ref viewsInBoundaries);
                    }
                }
            }
        }
    }
}
