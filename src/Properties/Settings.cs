namespace DataLink.Properties
{
    using System.Configuration;

    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting that was never read in this run as an empty value: every
            // setting is read before a save, so each keeps its value.
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty property in Properties)
                {
                    object value = this[property.Name];
                }
            };
        }
    }
}
