/*
 * xUnit tests for SmsLogService.TryWriteSuccess: two sends must create the missing folder and
 * append one formatted line each to SMS_LOG.txt with no byte-order mark, and unusable targets must
 * return false.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace SifreOlusturucu.Tests;

public class SmsLogServiceTests
{
    [Fact]
    public void TryWriteSuccess_CreatesFolderAndAppendsOneLinePerSend()
    {
        // Unique temp root whose nested log folder doesn't exist yet, so the first write has to
        // create it.
        var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        var folder = Path.Combine(root, "log");
        try
        {
            var ts = new DateTime(2026, 3, 5, 9, 7, 0);
            Assert.True(SmsLogService.TryWriteSuccess(folder, "kullanici", "05550000001", "123456", ts));
            Assert.True(SmsLogService.TryWriteSuccess(folder, "kullanici", "05550000002", "654321", ts.AddMinutes(1)));

            var bytes = File.ReadAllBytes(Path.Combine(folder, "SMS_LOG.txt"));
            // 0xEF would begin a UTF-8 BOM, so the file must start with the text itself.
            Assert.NotEqual(0xEF, bytes[0]);
            // Lines read [dd.MM.yyyy HH:mm] followed by user, phone and password; the trailing
            // empty element from Split shows that every line, the last included, ends with a
            // newline.
            Assert.Equal(new[]
            {
                "[05.03.2026 09:07] Kullanıcı: kullanici | Telefon: 05550000001 | Şifre: 123456",
                "[05.03.2026 09:08] Kullanıcı: kullanici | Telefon: 05550000002 | Şifre: 654321",
                ""
            }, new UTF8Encoding(false).GetString(bytes).Split(Environment.NewLine));
        }
        finally
        {
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }
    }

    [Fact]
    public void TryWriteSuccess_BlankOrUnusableFolder_ReturnsFalse()
    {
        var file = Path.GetTempFileName();
        try
        {
            Assert.False(SmsLogService.TryWriteSuccess(" ", "kullanici", "05550000001", "123456"));
            // A path naming an existing file can't serve as a folder.
            Assert.False(SmsLogService.TryWriteSuccess(file, "kullanici", "05550000001", "123456"));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
