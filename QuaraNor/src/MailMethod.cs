/*
 * Mail methods to pick from: Outlook, Direct, Gmail, MS, or None.
 */
namespace QuaraNor
{
    public enum MailMethod
    {
        Outlook, Direct, Gmail, MS, None
    }
}
