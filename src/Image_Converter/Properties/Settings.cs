namespace Image_Converter.Properties
{
    public sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings store writes a value that still equals its default as an empty text,
        /// so one Save would blank the type names and paths left at their defaults for the next
        /// start. Each value is set to itself first, so every one is written as it is.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }
    }
}
