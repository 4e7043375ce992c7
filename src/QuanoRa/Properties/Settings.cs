namespace QuanoRa.Properties {
    
    // Settings.Default is read by the update check threads while MainForm's prompts set and save
    // it on the UI thread. Mono locks only the reads of a synchronized settings object, so the
    // writes and Save take the same lock here.
    internal sealed partial class Settings {
        
        public override object this[string propertyName] {
            get {
                return base[propertyName];
            }
            set {
                lock (this) {
                    base[propertyName] = value;
                }
            }
        }
        
        // Mono's Save writes every setting not assigned in this run as empty, so each is assigned
        // its own value first.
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
