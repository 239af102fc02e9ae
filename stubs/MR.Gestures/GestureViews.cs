// Stands in for MR.Gestures' gesture-aware ContentView, Grid and AbsoluteLayout: the Xamarin.Forms
// layouts with the gesture events the app handles. There is no touch screen, so a gesture is played
// by the Send... methods, which raise the event as a finger on the view would.
using System;
using Xamarin.Forms;

namespace MR.Gestures
{
    public class ContentView : Xamarin.Forms.ContentView
    {
        /// <summary>
        /// Raised when a finger touches the view.
        /// </summary>
        public event EventHandler<DownUpEventArgs> Down;

        /// <summary>
        /// Plays a finger touching the view.
        /// </summary>
        public void SendDown()
        {
            Down?.Invoke(this, new DownUpEventArgs());
        }
    }

    public class Grid : Xamarin.Forms.Grid
    {
        public event EventHandler<SwipeEventArgs> Swiped;

        /// <summary>
        /// Plays a swipe that ended at <paramref name="center"/> (in the view's coordinates) after
        /// covering <paramref name="totalDistance"/>.
        /// </summary>
        public void SendSwiped(Point center, Point totalDistance, Direction direction)
        {
            Swiped?.Invoke(this, new SwipeEventArgs(this, center, totalDistance, direction));
        }
    }

    public class AbsoluteLayout : Xamarin.Forms.AbsoluteLayout
    {
        public event EventHandler<SwipeEventArgs> Swiped;

        /// <summary>
        /// Plays a swipe that ended at <paramref name="center"/> (in the view's coordinates) after
        /// covering <paramref name="totalDistance"/>.
        /// </summary>
        public void SendSwiped(Point center, Point totalDistance, Direction direction)
        {
            Swiped?.Invoke(this, new SwipeEventArgs(this, center, totalDistance, direction));
        }
    }

    public class DownUpEventArgs : EventArgs
    {
    }

    public class SwipeEventArgs : EventArgs
    {
        private readonly VisualElement _view;

        public SwipeEventArgs(VisualElement view, Point center, Point totalDistance, Direction direction)
        {
            _view = view;
            Center = center;
            TotalDistance = totalDistance;
            Direction = direction;
        }

        /// <summary>
        /// Where the swipe ended, in the view's coordinates.
        /// </summary>
        public Point Center { get; }

        /// <summary>
        /// How far the finger moved, from start to end.
        /// </summary>
        public Point TotalDistance { get; }

        public Direction Direction { get; }

        /// <summary>
        /// Turns a point in the view's coordinates into screen coordinates: the view's and its
        /// parents' positions are added and the scrolled distance of enclosing scroll views taken
        /// off.
        /// </summary>
        public Point GetScreenCoord(Point point)
        {
            var x = point.X;
            var y = point.Y;
            for (Element element = _view; element != null; element = element.Parent)
            {
                if (element is VisualElement visual)
                {
                    x += visual.X + visual.TranslationX;
                    y += visual.Y + visual.TranslationY;
                }

                if (element is ScrollView scrollView && element != _view)
                {
                    x -= scrollView.ScrollX;
                    y -= scrollView.ScrollY;
                }
            }

            return new Point(x, y);
        }
    }

    public enum Direction
    {
        Left,
        Right
    }
}
