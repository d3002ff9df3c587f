/*
 * Keeps per-session UI state: one shared controller instance, the visitor's language picked from
 * the browser, and a list of session keys written through SetStateValue. Recording each key lets
 * ResetState null out exactly those entries later. Values put in the session by other means are
 * not cleared.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Constants;

namespace UIProccess
{
    public class PageController
    {
        private List<string> StateKeys
        {
            set { HttpContext.Current.Session["412546-56456-554689-4545"] = value; }
            get
            {
                // When nothing is stored yet, the getter returns a fresh list without saving it;
                // AddStateKey writes the list back, so the first key is kept.
                if (HttpContext.Current.Session["412546-56456-554689-4545"] == null)
                {
                    return new List<string>();
                }
                return HttpContext.Current.Session["412546-56456-554689-4545"] as List<string>;
            }
        }

        public static PageController Current
        {
            get
            {
                if (HttpContext.Current.Session["1545-5456-455467"] == null)
                {
                    PageController controller = new PageController();
                    HttpContext.Current.Session["1545-5456-455467"] = controller;
                    return controller;
                }
                return (PageController) HttpContext.Current.Session["1545-5456-455467"];
            }
        }

        public CurrentLanguageTextEnum CurrentLanguage
        {
            get { return ((CurrentLanguageTextEnum) HttpContext.Current.Session["CurrentLanguageText"]); }
        }

        private void AddStateKey(string keyName)
        {
            List<string> keys = StateKeys;
            // A key set more than once is appended again each time.
            keys.Add(keyName);
            StateKeys = keys;
        }

        public object GetStateValue(string keyName)
        {
            return HttpContext.Current.Session[keyName];
        }

        public void ResetState()
        {
            // Values are set to null but the key list itself is kept, so a later reset visits the
            // same keys again.
            foreach (string keyName in StateKeys)
            {
                HttpContext.Current.Session[keyName] = null;
            }
        }

        public void SetCurrentLanguage()
        {
            string[] languages = HttpContext.Current.Request.UserLanguages;
            // Only the first, most preferred Accept-Language entry is used; a missing header gives
            // an empty string, which matches neither prefix and leaves Turkish.
            string language = (languages == null || languages.Length == 0) ? "" : languages[0];
            CurrentLanguageTextEnum current = CurrentLanguageTextEnum.Turkish;
            // For example, "en-US,en;q=0.9" yields "en-US" and selects English, "ar-SA" selects
            // Arabic, and "de-DE" stays Turkish.
            if (language.StartsWith("en", StringComparison.OrdinalIgnoreCase))
            {
                current = CurrentLanguageTextEnum.English;
            }
            else if (language.StartsWith("ar", StringComparison.OrdinalIgnoreCase))
            {
                current = CurrentLanguageTextEnum.Arabic;
            }
            HttpContext.Current.Session["CurrentLanguageText"] = current;
        }

        public void SetStateValue(string keyName, object value)
        {
            // The key is recorded before the value is stored, so ResetState can clear it later.
            AddStateKey(keyName);
            HttpContext.Current.Session[keyName] = value;
        }
    }
}
