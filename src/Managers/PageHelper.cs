/*
 * Asks the controller to set the current language only when the session has no
 * "CurrentLanguageText" entry, so an existing choice is left as it is.
 */
using System.Web;
using UIProccess;

namespace Managers
{
    public static class PageHelper
    {
        public static void InitializeLanguage()
        {
            if (HttpContext.Current.Session["CurrentLanguageText"] == null)
            {
                PageController.Current.SetCurrentLanguage();
            }
        }
    }
}
