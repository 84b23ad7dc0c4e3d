/*
 * Declares a platform call that dismisses the on-screen keyboard.
 */
namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IKeyboardHelper
    {
        void HideKeyboard();
    }
}
