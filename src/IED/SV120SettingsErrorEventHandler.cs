/*
 * Handler signature for settings-error events, receiving the sender and an
 * SV120SettingsErrorEventArgs.
 */
namespace IED
{
    public delegate void SV120SettingsErrorEventHandler(object sender, SV120SettingsErrorEventArgs e);
}
