/*
 * Typed access to persisted settings: a user-scoped, writable SMS log flag and log folder, plus an
 * application-scoped, read-only SMS API address. Each property goes through the base-class indexer
 * under its own name and falls back to its declared default.
 */
namespace SifreOlusturucu.Properties;

internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
{
    /// <summary>
    /// Synchronized wraps the single shared instance so that access from several threads is
    /// serialized.
    /// </summary>
    private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

    public static Settings Default => defaultInstance;

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("False")]
    public bool SmsLogEnabled
    {
        get => (bool)this[nameof(SmsLogEnabled)];
        set => this[nameof(SmsLogEnabled)] = value;
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("")]
    public string SmsLogDirectory
    {
        get => (string)this[nameof(SmsLogDirectory)];
        set => this[nameof(SmsLogDirectory)] = value;
    }

    [System.Configuration.ApplicationScopedSetting]
    [System.Configuration.DefaultSettingValue("https://www.postaguvercini.com/api_json/v1/Sms/Send_1_N")]
    public string SmsApiUrl => (string)this[nameof(SmsApiUrl)];
}
