/*
 * Lets a window be moved by dragging any chosen element with the left mouse button.
 */
using System.Windows;
using System.Windows.Input;

namespace SifreOlusturucu;

internal static class WindowDragHelper
{
    public static void Attach(Window window, UIElement dragSurface)
    {
        dragSurface.MouseLeftButtonDown += (_, e) =>
        {
            // DragMove needs the left button held down.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                window.DragMove();
            }
        };
    }
}
