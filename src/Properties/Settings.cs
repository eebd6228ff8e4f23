namespace LyricGrabber2.Properties {
    
    
    // This class allows you to handle specific events on the settings class:
    //  The PropertyChanged event is raised after a setting's value is changed.
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings {
        
        // Mono's bindings follow a setting by its <name>Changed event, not by PropertyChanged:
        // these are the lyrics box's.
        public event global::System.EventHandler backColorChanged, fontChanged, fontColorChanged;
        
        public Settings() {
            this.PropertyChanged += this.PropertyChangedEventHandler;
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void PropertyChangedEventHandler(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) {
            global::System.EventHandler changed = e.PropertyName == "backColor" ? this.backColorChanged : e.PropertyName == "font" ? this.fontChanged : e.PropertyName == "fontColor" ? this.fontColorChanged : null;
            if (changed != null) {
                changed(this, global::System.EventArgs.Empty);
            }
        }
        
        // Mono saves a setting still at its default as an empty value, which loads back empty (no
        // path, no font); set to its own value, each is saved as it is.
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
