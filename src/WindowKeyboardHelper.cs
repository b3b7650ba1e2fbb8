/*
 * Makes Escape close a window. PreviewKeyDown sees the key before focused controls do, and marking
 * it handled stops further routing.
 */
using System.Windows;
using System.Windows.Input;

namespace SifreOlusturucu;

internal static class WindowKeyboardHelper
{
    public static void EnableEscapeClose(Window window)
    {
        window.PreviewKeyDown += (_, e) =>
        {
            if (e.Key == Key.Escape)
            {
                window.Close();
                e.Handled = true;
            }
        };
    }
}
