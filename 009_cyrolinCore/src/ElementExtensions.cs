using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace cyrolin.Core
{
    /// <summary>
    /// Searches the elements below a view, breadth first.
    /// </summary>
    public static class ElementExtensions
    {
        /// <summary>
        /// The first element below the view of the given type, or null.
        /// </summary>
        public static T FindChild<T>(this Element element) where T : Element
        {
            return Descendants(element).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The first view below the element that is bound to the given view model, or null.
        /// </summary>
        public static View FindChild(this Element element, object bindingContext)
        {
            return Descendants(element).OfType<View>().FirstOrDefault(x => x.BindingContext == bindingContext);
        }

        private static IEnumerable<Element> Descendants(Element element)
        {
            var queue = new Queue<Element>(((IElementController)element).LogicalChildren);
            while (queue.Count > 0)
            {
                var child = queue.Dequeue();
                yield return child;
                foreach (var grandChild in ((IElementController)child).LogicalChildren)
                {
                    queue.Enqueue(grandChild);
                }
            }
        }
    }
}
