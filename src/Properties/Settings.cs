using System.Configuration;

namespace Ber.Properties
{
    /// <summary>The user's settings of the program.</summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The deduction type last chosen for wage advances.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int UtolsoBerelolegLevonasJogcimAzon
        {
            get { return (int)this["UtolsoBerelolegLevonasJogcimAzon"]; }
            set { this["UtolsoBerelolegLevonasJogcimAzon"] = value; }
        }
    }
}
