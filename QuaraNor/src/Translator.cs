/*
 * Loads a table that maps a text key to a language key to text, then fills form controls and
 * strings from it using the current language key. Init seeds the table and the language from saved
 * user data, and GetText reruns Init while the table is empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaraNor
{
    // The store all the translations
    public static class Translator
    {
        /// <summary>
        /// Outer key is a control name or text key; inner key is a language key such as Ar.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> loadedLangJson = new Dictionary<string, Dictionary<string, string>>();
        public static string langKey;

        public static void Init() // call only once at the start of the program
        {
            UserData user = Settings.LoadUserData();
            loadedLangJson = Helper.GetLangs();
            langKey = user.LanguageKey;
            if (langKey == null) //if apply does not happen at least once
            {
                langKey = "Ar";
            }
        }

        public static void SetLangKey(string lK)
        {
            langKey = lK;
        }
        public static void TranslateFormControls(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                Dictionary<string, string> value;
                string outValue;
                // Controls with no name, no entry, or no text for langKey keep their current Text;
                // their children are visited either way.
                if (!string.IsNullOrEmpty(c.Name) && (loadedLangJson.TryGetValue(c.Name, out value)) && value.TryGetValue(langKey, out outValue))
                {
                    c.Text = outValue.ToString();
                }
                if (c.HasChildren)
                {
                    TranslateFormControls(c.Controls);
                }
            }
        }
        public static string GetText(string key, string newLangKey = null)
        {
            if (loadedLangJson == null || loadedLangJson.Count == 0)
                Init();
            Dictionary<string, string> value;
            if (loadedLangJson.TryGetValue(key, out value))
            {
                string outValue;
                if (value.TryGetValue(newLangKey == null? langKey : newLangKey, out outValue)) return outValue;
            }
            // A missing key or language returns this message instead of throwing.
            return $"Translation Error!!! - key = {key}";
        }
    }
}
