// Stand-in for the mail plug-in (not its code): there is no mail server here, so it says what it
// was asked to send.
public class AdvancedMailExtension
{
    public static void sendMessage(string smtpSettingsName, string mailTemplateName, bool option) =>
        UnityEngine.Debug.Log($"sendMessage {smtpSettingsName} {mailTemplateName} {option}");
}
