/*
 * Appends one timestamped line per call to SMS_LOG.txt inside the given folder, creating the
 * folder and file when needed. It reports the outcome as a bool and never lets exceptions escape.
 */
using System;
using System.IO;
using System.Text;

namespace SifreOlusturucu;

public static class SmsLogService
{
    private const string LogFileName = "SMS_LOG.txt";
    /// <summary>
    /// UTF-8 without a byte order mark, so a newly created file does not start with BOM bytes.
    /// </summary>
    private static readonly UTF8Encoding Utf8NoBom = new(encoderShouldEmitUTF8Identifier: false);

    public static bool TryWriteSuccess(string logDirectory, string kullaniciAdi, string telefon, string sifre, DateTime? timestamp = null)
    {
        // A null, empty or blank folder returns false before touching the file system. The
        // settings window can save an empty string here.
        if (string.IsNullOrWhiteSpace(logDirectory))
        {
            return false;
        }

        var ts = timestamp ?? DateTime.Now;

        try
        {
            Directory.CreateDirectory(logDirectory);
            var path = Path.Combine(logDirectory, LogFileName);
            // The timestamp is cut to minutes, so calls within the same minute get identical
            // prefixes.
            var line = $"[{ts:dd.MM.yyyy HH:mm}] Kullanıcı: {kullaniciAdi} | Telefon: {telefon} | Şifre: {sifre}{Environment.NewLine}";
            if (File.Exists(path))
            {
                File.AppendAllText(path, line, Utf8NoBom);
            }
            else
            {
                File.WriteAllText(path, line, Utf8NoBom);
            }

            return true;
        }
        catch
        {
            // Any exception, such as a denied directory or a locked file, is turned into false.
            return false;
        }
    }
}
