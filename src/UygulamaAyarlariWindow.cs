/*
 * A settings dialog that loads the SMS log switch and folder from the application settings. It
 * shows the folder controls only while the switch is checked and writes both values back when the
 * window closes. Closing through Tamam, Escape or the title bar all reach OnClosing, so each close
 * path saves.
 */
using System;
using System.Windows;
using Microsoft.Win32;
using SifreOlusturucu.Properties;

namespace SifreOlusturucu;

public partial class UygulamaAyarlariWindow : Window
{
    public UygulamaAyarlariWindow()
    {
        InitializeComponent();
        WindowKeyboardHelper.EnableEscapeClose(this);
        cbSmsLog.IsChecked = Settings.Default.SmsLogEnabled;
        // A stored null becomes empty text, so the Trim call in Kaydet has a string to work on.
        txtLogKlasor.Text = Settings.Default.SmsLogDirectory ?? "";
        // Brings the panel into line with the loaded checkbox value at startup.
        GuncelleLogArayuzDurumu();
    }

    private void GuncelleLogArayuzDurumu()
    {
        // An unchecked or indeterminate (null) state both count as off.
        spLogDetay.Visibility = cbSmsLog.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
    }

    private void cbSmsLog_Changed(object sender, RoutedEventArgs e)
    {
        GuncelleLogArayuzDurumu();
    }

    private void btnLogKlasorSec_Click(object sender, RoutedEventArgs e)
    {
        var dlg = new OpenFolderDialog
        {
            Title = "SMS log klasörünü seçin"
        };

        // The dialog's start folder is set only when some text exists, otherwise the dialog uses
        // its default.
        if (!string.IsNullOrWhiteSpace(txtLogKlasor.Text))
        {
            dlg.InitialDirectory = txtLogKlasor.Text;
        }

        // Cancelling the dialog leaves the current text unchanged.
        if (dlg.ShowDialog() == true)
        {
            txtLogKlasor.Text = dlg.FolderName;
        }
    }

    private void btnTamam_Click(object sender, RoutedEventArgs e)
    {
        KaydetVeKapat();
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        Kaydet();
        base.OnClosing(e);
    }

    /// <summary>
    /// Kaydet runs here, and Close then raises OnClosing, which saves a second time with the same
    /// values.
    /// </summary>
    private void KaydetVeKapat()
    {
        Kaydet();
        Close();
    }

    private void Kaydet()
    {
        Settings.Default.SmsLogEnabled = cbSmsLog.IsChecked == true;
        // A blank-only entry is saved as an empty string, which makes
        // SmsLogService.TryWriteSuccess return false.
        Settings.Default.SmsLogDirectory = txtLogKlasor.Text.Trim();
        Settings.Default.Save();
    }
}
