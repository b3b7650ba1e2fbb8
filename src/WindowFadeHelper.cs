/*
 * Fades a window in over 150 ms when it loads and fades it out before it closes. The first close
 * request is cancelled and the fade-out runs. On completion, a per-window flag is set and Close is
 * called again, so the second Closing passes through.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace SifreOlusturucu;

internal static class WindowFadeHelper
{
    private const int DurationMs = 150;

    public static void Attach(Window window)
    {
        // The window starts fully transparent so it does not flash at full opacity before the
        // fade-in begins.
        window.Opacity = 0;
        window.Loaded += (_, _) => FadeIn(window);

        bool allowClose = false;
        window.Closing += (_, e) =>
        {
            if (allowClose)
            {
                return;
            }

            e.Cancel = true;
            FadeOut(window, () =>
            {
                allowClose = true;
                window.Close();
            });
        };
    }

    private static void FadeIn(Window window)
    {
        var anim = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(DurationMs))
        {
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
        };
        window.BeginAnimation(Window.OpacityProperty, anim);
    }

    private static void FadeOut(Window window, Action onComplete)
    {
        // The fade starts from the current opacity, so closing during the fade-in does not jump
        // back to fully visible.
        var anim = new DoubleAnimation(window.Opacity, 0, TimeSpan.FromMilliseconds(DurationMs))
        {
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseIn }
        };

        anim.Completed += (_, _) =>
        {
            // Clearing the animation releases the animated value before the real close goes ahead.
            window.BeginAnimation(Window.OpacityProperty, null);
            onComplete();
        };

        window.BeginAnimation(Window.OpacityProperty, anim);
    }
}
