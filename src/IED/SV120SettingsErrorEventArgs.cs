using System;

namespace IED
{
    /// <summary>
    /// Result of a settings check: Error with its message, or Empty when the settings are valid.
    /// </summary>
    public class SV120SettingsErrorEventArgs : EventArgs
    {
        public static readonly new SV120SettingsErrorEventArgs Empty = new SV120SettingsErrorEventArgs();

        private bool error;
        private string text = string.Empty;

        public bool Error
        {
            get { return error; }
        }

        public string Text
        {
            get { return text; }
        }

        private SV120SettingsErrorEventArgs()
        {
        }

        public SV120SettingsErrorEventArgs(string text)
        {
            this.error = true;
            this.text = text;
        }
    }
}
