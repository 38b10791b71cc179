/*
 * Mail language choices: Arabic, Hebrew, or asking the user each time.
 */
namespace QuaraNor
{
    public enum MailLang
    {
        Arabic, Hebrew, AskAlways
    }
}
