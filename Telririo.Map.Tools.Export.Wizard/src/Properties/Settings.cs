/*
 * Keeps the last SOP file between runs as a user-scoped setting, empty by default, reached through
 * one synchronized shared instance.
 */
using System.Configuration;

namespace Telririo.Map.Tools.Export.Wizard.Properties
{
    /// <summary>
    /// The user's settings, kept between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SopFile
        {
            get { return (string)this[nameof(SopFile)]; }
            set { this[nameof(SopFile)] = value; }
        }
    }
}
