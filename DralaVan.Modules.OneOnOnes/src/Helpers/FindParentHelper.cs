/*
 * Walks up the element tree, starting at the element itself, and returns the first BindingContext
 * of type T, or null when the root is passed.
 */
namespace DralaVan.Modules.OneOnOnes.Helpers;

public class FindParentHelper
{
    public static T FindParentBindingContext<T>(Element element) where T : class
    {
        while (element != null)
        {
            if (element.BindingContext is T context)
            {
                return context;
            }
            element = element.Parent;
        }
        return null;
    }
}
