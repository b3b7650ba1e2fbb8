/*
 * Shows a login dialog that accepts only phone numbers from a fixed list, texts a random six-digit
 * code through a JSON HTTP POST, and closes with DialogResult true when the typed code matches.
 * Sending validates the number, stores it and the new code in shared fields, and calls SmsGonder.
 * Only a successful send swaps the number panel for the code panel. Resending and checking both
 * depend on the fields a send has already set.
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Linq;
using System.Security.Cryptography;
using SifreOlusturucu.Properties;

namespace SifreOlusturucu
{
    public partial class LoginWindow : Window
    {
        /// <summary>
        /// Membership is an exact string match on the trimmed input, so a leading zero, country
        /// prefix or inner space makes a listed number fail.
        /// </summary>
        private readonly string[] allowedNumbers = { "5550000001", "5550000002", "5550000003" ,"5550000004", "5550000005",
                                                    "5550000006", "5550000007", "5550000008", "5550000009", "5550000010" };
        /// <summary>
        /// Only the most recent code is kept, so each resend makes earlier codes stop matching.
        /// </summary>
        private string gonderilenKod = "";
        private string girilenNumara = "";

        public LoginWindow()
        {
            InitializeComponent();
            // Focus and placeholder visibility are set once the window has loaded, so they apply
            // to the displayed controls and the initial text.
            this.Loaded += (s, e) => {
                txtLoginTelefon.Focus();
                txtLoginTelefonPlaceholder.Visibility = string.IsNullOrEmpty(txtLoginTelefon.Text) ? Visibility.Visible : Visibility.Collapsed;
            };
        }

        private void txtLoginTelefon_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtLoginTelefonPlaceholder.Visibility = string.IsNullOrEmpty(txtLoginTelefon.Text) ? Visibility.Visible : Visibility.Collapsed;
        }

        private async void btnKodGonder_Click(object sender, RoutedEventArgs e)
        {
            girilenNumara = txtLoginTelefon.Text.Trim();
            if (girilenNumara.Length != 10 || !allowedNumbers.Contains(girilenNumara))
            {
                ModernMessageBox.Show("Uyarı", "Sadece kayıtlı numara ile girilir", "⚠️", this);
                return;
            }
            // The upper bound of GetInt32 is exclusive, so codes run from 100000 to 999998 and
            // always have six digits.
            gonderilenKod = RandomNumberGenerator.GetInt32(100000, 999999).ToString();
            // SmsGonder has already shown an error on failure, so the number panel stays visible
            // for another try.
            if (!await SmsGonder(girilenNumara, gonderilenKod))
            {
                return;
            }
            spGiris.Visibility = Visibility.Collapsed;
            spKod.Visibility = Visibility.Visible;
            txtKod.Focus();
        }
        private async void btnTekrarKod_Click(object sender, RoutedEventArgs e)
        {
            // The stored code is replaced before sending, and the send result is ignored, so a
            // failed resend still invalidates the previous code.
            gonderilenKod = RandomNumberGenerator.GetInt32(100000, 999999).ToString();
            await SmsGonder(girilenNumara, gonderilenKod);
            txtKod.Focus();
        }

        private void btnGirisYap_Click(object sender, RoutedEventArgs e)
        {
            if (txtKod.Text.Trim() == gonderilenKod)
            {
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                ModernMessageBox.Show("Hatalı Kod", "Kod hatalı, tekrar deneyin.", "⚠️", this);
                txtKod.Focus();
                txtKod.Text = "";
                txtKod.SelectAll();
            }
        }

        private async Task<bool> SmsGonder(string tel, string kod)
        {
            string url = Settings.Default.SmsApiUrl;
            string kullaniciAdi = "YOUR_SMS_USERNAME";
            string sifre = "YOUR_SMS_PASSWORD";
            string mesaj = $"Giriş doğrulama kodunuz: {kod}";
            // A leading zero is added, turning 5550000001 into 05550000001.
            string gsm = "0" + tel;
            var json = JsonConvert.SerializeObject(new
            {
                mesajBilgisi = mesaj,
                gsmBilgisi = new string[] { gsm },
                baslik = "",
                kisaKod = "",
                kullaniciKodu = kullaniciAdi,
                kullaniciSifresi = sifre
            });
            using var client = new HttpClient();
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            try
            {
                var yanit = await client.PostAsync(url, content);
                // A non-success status throws and lands in the same catch as network errors, so
                // logging happens only after a successful response.
                yanit.EnsureSuccessStatusCode();
                if (Settings.Default.SmsLogEnabled)
                {
                    SmsLogService.TryWriteSuccess(Settings.Default.SmsLogDirectory, kullaniciAdi, gsm, kod);
                }
                return true;
            }
            catch { MessageBox.Show("SMS gönderilemedi.", "Hata", MessageBoxButton.OK, MessageBoxImage.Error); return false; }
        }
    }
}
