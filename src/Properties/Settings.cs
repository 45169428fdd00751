namespace DataLink.Properties
{
    using System.Configuration;

    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting that still holds its default, or was never read in this run, as
            // an empty value: every setting is set to its own value before a save, so each keeps it.
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty property in Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
