using System.Configuration;

namespace CDAA07A.Properties
{
    /// <summary>
    /// User-scoped settings that Form1 restores in Form1_Shown and saves in Form1_FormClosing.
    /// The defaults are the form's own first-run values.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("000000000001")]
        public string Mid
        {
            get { return (string)this["Mid"]; }
            set { this["Mid"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string Port1
        {
            get { return (string)this["Port1"]; }
            set { this["Port1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Bt1
        {
            get { return (int)this["Bt1"]; }
            set { this["Bt1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public int Pt1
        {
            get { return (int)this["Pt1"]; }
            set { this["Pt1"] = value; }
        }
    }
}
