/*
 * Two hint texts, each fetched from Translator using its own field name as the key.
 */
namespace QuaraNor
{
    public static class Hints
    {
        public static string FILTER_CAR_BY_ANY = Translator.GetText(nameof(FILTER_CAR_BY_ANY));
        public static string FILTER_MESIRA_BY_ANY = Translator.GetText(nameof(FILTER_MESIRA_BY_ANY));
    }
}
