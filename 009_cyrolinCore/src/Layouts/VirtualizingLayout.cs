/*
 * Base for layouts that work out which item indexes lie in the visible part of the nearest
 * enclosing ScrollView. Updates run on layout resizing, ScrollView scrolling or resizing, and
 * VirtualItemCount changes. Each update finds the visible rectangle in this layout's coordinates,
 * asks the subclass's GetVirtualItems for an index array and stores it in VirtualItems. A change
 * there raises VirtualItemsChanged. The ScrollView is found lazily and hooked once.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    public abstract class VirtualizingLayout : Layout<View>
    {
        /// <summary>
        /// Attached int defaulting to 0, read and written through GetVirtualIndex and
        /// SetVirtualIndex.
        /// </summary>
        public static readonly BindableProperty VirtualIndexProperty =
            BindableProperty.CreateAttached(
                "VirtualIndex",
                typeof(int),
                typeof(VirtualizingLayout),
                0,
                BindingMode.OneWay,
                null
            );

        public static readonly BindableProperty VirtualItemCountProperty =
            BindableProperty.Create(
                "VirtualItemCount",
                typeof(int),
                typeof(VirtualizingLayout),
                0,
                BindingMode.OneWay,
                null,
                (s, oldValue, newValue) => ((VirtualizingLayout) s).UpdateVirtualItems()
            );

        public static readonly BindableProperty VirtualItemsProperty =
            BindableProperty.Create(
                "VirtualItems",
                typeof(int[]),
                typeof(VirtualizingLayout),
                null,
                BindingMode.OneWay,
                null,
                (s, oldValue, newValue) => ((VirtualizingLayout) s).VirtualItemsChanged?.Invoke(s, EventArgs.Empty)
            );

        private ScrollView parentScrollView;

        /// <summary>
        /// Receives the visible rectangle in this layout's own coordinates and returns the indexes
        /// to show. A null result is stored as is.
        /// </summary>
        protected abstract int[] GetVirtualItems(Rectangle visibleArea);

        public static int GetVirtualIndex(BindableObject obj)
            => (int) obj.GetValue(VirtualIndexProperty);

        public static void SetVirtualIndex(BindableObject obj, int value)
            => obj.SetValue(VirtualIndexProperty, value);

        public int VirtualItemCount
        {
            get => (int) GetValue(VirtualItemCountProperty);
            set => SetValue(VirtualItemCountProperty, value);
        }

        public int[] VirtualItems
        {
            get => (int[]) GetValue(VirtualItemsProperty);
            // Private setter: within this class only UpdateVirtualItems assigns it.
            private set => SetValue(VirtualItemsProperty, value);
        }

        public event EventHandler VirtualItemsChanged;

        private void UpdateParentScrollView()
        {
            if (parentScrollView != null)
            {
                return;
            }

            // Parent can be null before the layout is attached. While no ScrollView is found, the
            // search repeats on every update; once one is cached, its handlers are added only
            // once.
            for (var parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent is ScrollView)
                {
                    parentScrollView = (ScrollView) parent;
                    parentScrollView.Scrolled += (s, e) => UpdateVirtualItems();
                    parentScrollView.SizeChanged += (s, e) => UpdateVirtualItems();
                    UpdateVirtualItems();
                    return;
                }
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateVirtualItems();
        }

        private Rectangle GetVisibleArea()
        {
            // Starts at minus this layout's own position and subtracts each ancestor's position up
            // to the ScrollView, then adds its scroll offset. Example: a layout at Y 100 inside a
            // stack at Y 50, in a ScrollView scrolled to 300, gives a visible top of -100 - 50 +
            // 300 = 150, spanning the ScrollView's height.
            var locationOfParent = new Point(-Bounds.Location.X, -Bounds.Location.Y);
            for (var parent = Parent; parent != null; parent = parent.Parent)
            {
                if (parent is ScrollView)
                {
                    return new Rectangle(
                        new Point(
                            locationOfParent.X + ((ScrollView) parent).ScrollX,
                            locationOfParent.Y + ((ScrollView) parent).ScrollY
                        ),
                        ((ScrollView) parent).Bounds.Size
                    );
                }

                if (parent is VisualElement)
                {
                    locationOfParent = new Point(
                        locationOfParent.X - ((VisualElement) parent).Bounds.X,
                        locationOfParent.Y - ((VisualElement) parent).Bounds.Y
                    );
                }
            }

            // With no ScrollView ancestor, the whole layout counts as visible.
            return new Rectangle(
                0,
                0,
                Bounds.Width,
                Bounds.Height
            );
        }

        protected void UpdateVirtualItems()
        {
            UpdateParentScrollView();

            var visibleArea = GetVisibleArea();
            var virtualItems = GetVirtualItems(visibleArea);
            // Arrays are compared by content, so a freshly built but equal array does not replace
            // the stored one or raise VirtualItemsChanged again.
            if (virtualItems != null && VirtualItems != null &&
                virtualItems.SequenceEqual(VirtualItems))
            {
                return;
            }

            VirtualItems = virtualItems;
        }
    }
}
