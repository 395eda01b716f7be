// Stand-in for the rich text editor control library: its visual tree helper.
using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Windows
{
    /// <summary>
    /// Helpers for working with WPF elements.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Searches the visual tree below <paramref name="parent"/>, depth first and in child
        /// order, and returns the first descendant of the given type, or null when there is none.
        /// The parent itself is not a candidate. When <paramref name="allowSubclassOfType"/> is
        /// true, an element of a type derived from <paramref name="type"/> matches too.
        /// </summary>
        public static DependencyObject GetDescendantFromType(DependencyObject parent, Type type, bool allowSubclassOfType)
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (allowSubclassOfType ? type.IsInstanceOfType(child) : child.GetType() == type)
                {
                    return child;
                }
                DependencyObject found = GetDescendantFromType(child, type, allowSubclassOfType);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
