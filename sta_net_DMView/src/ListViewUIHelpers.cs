/*
 * Static helpers for walking WPF element trees. TryFindParent climbs from a child through
 * GetParentObject until it meets an ancestor of the requested type. TryFindFromPoint hit-tests a
 * point on a reference element and returns the hit element or its nearest such ancestor.
 * UpdateBindingSources walks the visual tree downward and pushes each listed property's binding
 * back to its source.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Data;

namespace AlreRen.DataMinerNodes.View
{
    public static class ListViewUIHelpers
    {
        /// <summary>
        /// The child itself is never tested, only its ancestors, one level per recursive call, and
        /// the result is null once the root is passed.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = GetParentObject(child);

            if (parentObject == null)
            {
                return null;
            }

            if (parentObject is T parent)
            {
                return parent;
            }
            else
            {
                return TryFindParent<T>(parentObject);
            }
        }

        public static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null)
                return null;
            // VisualTreeHelper accepts only visuals, so content elements take the content parent
            // first and then the logical parent of a FrameworkContentElement.
            ContentElement contentElement = child as ContentElement;

            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null)
                    return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce?.Parent;
            }

            return VisualTreeHelper.GetParent(child);
        }

        public static void UpdateBindingSources(DependencyObject obj, params DependencyProperty[] properties)
        {
            foreach (DependencyProperty prop in properties)
            {
                BindingExpression binding = BindingOperations.GetBindingExpression(obj, prop);
                if (binding != null)
                {
                    binding.UpdateSource();
                }
            }

            // Recursing into every visual child applies the update depth first to the whole
            // subtree, not just to obj.
            int childrenCount = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < childrenCount; i++)
            {
                UpdateBindingSources(VisualTreeHelper.GetChild(obj, i), properties);
            }
        }

        public static T TryFindFromPoint<T>(UIElement reference, Point point)
          where T : DependencyObject
        {
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null)
            {
                return null;
            }
            else if (element is T recipient)
            {
                return recipient;
            }
            else
            {
                return TryFindParent<T>(element);
            }
        }
    }
}
