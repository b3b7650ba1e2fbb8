namespace SifreOlusturucu.Properties;

internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
{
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
}
