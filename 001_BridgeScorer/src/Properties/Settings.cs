using System.Configuration;

namespace Bridge_Scorer.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes a setting still at its default value as empty, so each is first given its value.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty Setting in Properties) this[Setting.Name] = this[Setting.Name];
            base.Save();
        }
    }
}
