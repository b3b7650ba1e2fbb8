/*
 * Modal message dialog: the static Show builds one with the caller's title, message, icon and
 * owner, and blocks until the dialog closes, for example through the OK button.
 */
using System.Windows;

namespace SifreOlusturucu;

public partial class ModernMessageBox : Window
{
    /// <summary>
    /// Private, so every instance comes from Show and is always shown modally.
    /// </summary>
    private ModernMessageBox(string title, string message, string icon, Window owner)
    {
        InitializeComponent();
        Owner = owner;
        Title = title;
        txtIkon.Text = icon;
        txtBaslik.Text = title;
        txtMesaj.Text = message;
        WindowDragHelper.Attach(this, brdKutu);
        WindowFadeHelper.Attach(this);
        WindowKeyboardHelper.EnableEscapeClose(this);
    }

    public static void Show(string title, string message, string icon, Window owner)
    {
        new ModernMessageBox(title, message, icon, owner).ShowDialog();
    }

    private void btnTamam_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
