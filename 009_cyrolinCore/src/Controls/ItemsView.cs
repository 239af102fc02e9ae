/*
 * Renders the items of a bindable source into a swappable layout, making one view per item from a
 * template, a template selector or a fallback label. Changing the source, template or layout
 * rebuilds the children. A VirtualizingLayout instead reports which indexes are visible, and only
 * views for those are created or dropped. Creation is async so items can appear one by one with an
 * optional animation and pause, and a version counter stops an older pass once a newer one starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using cyrolin.Core.Animations;
using cyrolin.Core.Layouts;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class ItemsView : ContentView
    {
        // Using a BindableProperty as the backing store for ItemsSource.  This enables animation, styling, binding, etc...
        // This is the BindableProperty for making ItemsSource a bindable property of type IEnumerable
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), propertyChanged:
                (s, oldValue, newValue) => ((ItemsView) s).UpdateChildren());

        // This will be set by the user to tell us which template to use when displaying the list
        // We will use this to clone out views and populate with data in our list view.
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsView), propertyChanged:
                (s, oldValue, newValue) => ((ItemsView) s).UpdateChildren());

        /// <summary>
        /// The layout that receives the generated children; with none set, no views are generated.
        /// </summary>
        public static readonly BindableProperty ItemLayoutProperty =
            BindableProperty.Create(nameof(ItemLayout), typeof(Layout<View>), typeof(ItemsView), propertyChanged:
                (s, oldValue, newValue) => ((ItemsView) s).UpdateLayout((Layout<View>) oldValue, (Layout<View>) newValue));

        /// <summary>
        /// Optional animation that is prepared and played on each new view, subject to the size and
        /// platform limits in AddChildren.
        /// </summary>
        public static readonly BindableProperty AppearAnimationProperty =
            BindableProperty.Create(nameof(AppearAnimation), typeof(ViewAnimation), typeof(ItemsView));

        /// <summary>
        /// Pause in milliseconds after each created view, passed to Task.Delay; zero or less adds
        /// no pause.
        /// </summary>
        public static readonly BindableProperty AppearAnimationDelayProperty =
            BindableProperty.Create(nameof(AppearAnimationDelay), typeof(int), typeof(ItemsView));

        /// <summary>
        /// Incremented at the start of each AddChildren pass; a pass that finds a different value
        /// after an await has been superseded and stops.
        /// </summary>
        private int currentVersion = 0;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate) GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public Layout<View> ItemLayout
        {
            get => (Layout<View>) GetValue(ItemLayoutProperty);
            set => SetValue(ItemLayoutProperty, value);
        }

        public ViewAnimation AppearAnimation
        {
            get => (ViewAnimation) GetValue(AppearAnimationProperty);
            set => SetValue(AppearAnimationProperty, value);
        }

        public int AppearAnimationDelay
        {
            get => (int) GetValue(AppearAnimationDelayProperty);
            set => SetValue(AppearAnimationDelayProperty, value);
        }

        private void UpdateLayout(Layout<View> oldValue, Layout<View> newValue)
        {
            // Setting the layout makes it the visible Content of this view.
            Content = newValue;

            // Unsubscribing the old layout keeps it from adding children to this view after it has
            // been replaced.
            if (oldValue is VirtualizingLayout)
            {
                ((VirtualizingLayout) oldValue).VirtualItemsChanged -= ItemsView_VirtualItemsChanged;
            }

            if (newValue is VirtualizingLayout)
            {
                ((VirtualizingLayout) newValue).VirtualItemsChanged += ItemsView_VirtualItemsChanged;
            }

            UpdateChildren();
        }

        /// <summary>
        /// Runs when the virtualizing layout changes its visible index set; it adds and removes
        /// children without clearing the others.
        /// </summary>
        private void ItemsView_VirtualItemsChanged(object sender, EventArgs e)
        {
            AddChildren();
        }

        // At this point, we have an enum, we need to create (or clone) views based on what's in the enum
        // and put them in our children collection.  To create these, we'll use the ItemTemplate
        // that's been passed up.
        private void UpdateChildren()
        {
            // With no layout there is nowhere to put views, so source or template changes made
            // before a layout is set wait until UpdateLayout calls this again.
            if (ItemLayout == null)
            {
                return;
            }

            ItemLayout.Children.Clear();

            // Only an IList source gives a count; any other enumerable leaves the virtual count at
            // 0.
            if (ItemLayout is VirtualizingLayout)
            {
                ((VirtualizingLayout)ItemLayout).VirtualItemCount = (ItemsSource as IList)?.Count ?? 0;
            }

            AddChildren();
        }

        /// <summary>
        /// Being async void, callers do not wait: a pass keeps running across its awaits while
        /// later changes may start new passes.
        /// </summary>
        private async void AddChildren()
        {
            currentVersion++;
            var version = currentVersion;

            var animation = AppearAnimation;
            var animationDelay = AppearAnimationDelay;
            var views = new List<View>();

            if (ItemsSource != null)
            {
	            var count = (ItemsSource as IList)?.Count ?? 0;
                // Animation is used only for lists of up to 8 items and never on Android; for
                // example, 5 items on iOS animate but 9 do not.
                var animationEnabled = count <= 8 && Device.RuntimePlatform != Device.Android;

                View CreateView(object item)
                {
                    var itemTemplate = ItemTemplate;

                    // A selector is resolved for each item, so different items can get different
                    // templates.
                    if (itemTemplate is DataTemplateSelector)
                        itemTemplate = ((DataTemplateSelector) itemTemplate).SelectTemplate(item, this);

                    View view;

                    // Without a template each item is shown as a Label with its ToString text.
                    if (itemTemplate != null)
                        view = (View) itemTemplate.CreateContent();
                    else
                        view = new Label {Text = item?.ToString()};

                    view.BindingContext = item;
                    return view;
                }


                if (ItemLayout is VirtualizingLayout)
                {
                    var virtualItems = ((VirtualizingLayout)ItemLayout).VirtualItems;

                    // Until the layout reports visible indexes, this pass adds nothing.
                    if (virtualItems == null)
                    {
                        return;
                    }

                    var children = ItemLayout.Children;
                    // ToArray copies the children so removing them does not change the collection
                    // being enumerated.
                    foreach (var child in children.ToArray())
                    {
                        if (!virtualItems.Contains(VirtualizingLayout.GetVirtualIndex(child)))
                        {
                            ItemLayout.Children.Remove(child);
                        }
                    }

                    foreach (var index in virtualItems)
                    {
                        // Indexes that already have a child are skipped, so repeated notifications
                        // do not create a second view for the same index.
                        if (!ItemLayout.Children.Any(x => VirtualizingLayout.GetVirtualIndex(x) == index))
                        {
                            // The item is found by its position in the source enumeration,
                            // matching the index the layout asked for.
                            var item = ItemsSource.Cast<object>().ElementAt(index);
                            var view = CreateView(item);
                            VirtualizingLayout.SetVirtualIndex(view, index);

                            // Prepare runs before the view joins the layout and Animate only after
                            // one Task.Yield, so the view is added in its prepared state.
                            if (animation != null && animationEnabled)
                                animation.Prepare(view);

                            ItemLayout.Children.Add(view);
                            views.Add(view);

                            if (animation != null && animationEnabled)
                            {
                                await Task.Yield();
                                animation.Animate(view);
                            }

                            if (animationDelay > 0)
                                await Task.Delay(animationDelay);

                            // Example: pass A (version 1) waits in Task.Delay and a new source
                            // starts pass B (version 2); when A resumes, 1 != 2, so A returns and
                            // leaves the layout to B.
                            if (version != currentVersion)
                                return;
                        }
                    }
                }
                else
                {
                    // Non-virtual layouts get one view per item, in source order, after
                    // UpdateChildren has cleared them.
                    foreach (var item in ItemsSource)
                    {
                        var view = CreateView(item);

                        if (animation != null && animationEnabled)
                            animation.Prepare(view);

                        ItemLayout.Children.Add(view);
                        views.Add(view);

                        if (animation != null && animationEnabled)
                        {
                            await Task.Yield();
                            animation.Animate(view);
                        }

                        if (animationDelay > 0)
                            await Task.Delay(animationDelay);

                        if (version != currentVersion)
                            return;
                    }
                }
            }
        }
    }
}
