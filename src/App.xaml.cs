/*
 * Runs a modal login dialog at startup; unless it returns true the app shuts down, otherwise the
 * settings window opens as the main window.
 */
using System.Windows;

namespace SifreOlusturucu;

public partial class App : Application
{
    private void Application_Startup(object sender, StartupEventArgs e)
    {
        if (new LoginWindow().ShowDialog() != true)
        {
            Shutdown();
            return;
        }

        MainWindow = new UygulamaAyarlariWindow();
        ShutdownMode = ShutdownMode.OnMainWindowClose;
        MainWindow.Show();
    }
}
