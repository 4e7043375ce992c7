namespace QuanoRa.Properties {
    
    internal sealed partial class Settings {
        
        // Mono's Save writes every setting not assigned in this run as empty, so each is assigned
        // its own value first. Mono does not synchronize Save with the reads of the update check
        // threads or with another Save (two at once fail on user.config), so it takes the lock
        // that those reads take.
        public override void Save() {
            lock (this) {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                    this[property.Name] = this[property.Name];
                }
                base.Save();
            }
        }
    }
}
