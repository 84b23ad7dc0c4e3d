/*
 * Finds elements by StyleId inside a MAUI layout tree. GetAllViews flattens the tree, listing a
 * layout's direct children first and then each child's descendants, and FindByName filters that
 * sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace DralaVan.Modules.Expense.Extensions
{
    public static class ViewExtensions
    {
        public static T FindByName<T>(this Element view, string name) where T : Element
        {
            // Only elements that are both named and of type T count. The first match in flattening
            // order wins, and null comes back when nothing matches.
            return GetAllViews(view)
                .Where(child => child.StyleId == name)
                .Select(child => child as T)
                .Where(child => child != null)
                .FirstOrDefault();
        }
        public static Element FindByName(this Element view, string name)
        {
            return view.FindByName<Element>(name);
        }
        public static IEnumerable<Element> GetAllViews(this Element view)
        {
            // A layout root is not itself in the result, only what it contains. A non-layout root
            // yields just itself, so that root can match its own name.
            if (view is Layout)
            {
                var children = (view as Layout).Children.OfType<Element>();
                return children.Concat(children.SelectMany(child => child.GetAllViews()));
            }
            return new Element[] { view };
        }
    }

}
