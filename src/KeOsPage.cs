/*
 * Serves as a base page that exposes site settings, the session's language and a per-session
 * PageController, and guards admin URLs. Before each page initializes, OnPreInit sets up the
 * language. Then, for any URL containing "admin", it forces Turkish culture and redirects between
 * the admin login and the admin home, depending on whether the admin session entry is set. The
 * language members unbox a session value, so that value must be stored before they are read.
 */
using System;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Globalization;
using Constants;
using Managers;
using Model;

namespace UIProccess
{
    public class KeOsPage : Page
    {
        protected GeneralSetting Settings
        {
            // Settings live in application state, so a set here is seen by every session; the
            // getter yields null when nothing of this type is stored.
            get { return (Application["SiteConfigurationKey"] as GeneralSetting); }
            set { Application["SiteConfigurationKey"] = value; }
        }
        public CurrentLanguageTextEnum CurrentLanguage
        {
            get { return (CurrentLanguageTextEnum)Session["CurrentLanguageText"]; }
        }
        public string CurrentLanguageText
        {
            get
            {
                // Any enum value other than the three listed falls back to "tr".
                switch ((CurrentLanguageTextEnum)Session["CurrentLanguageText"])
                {
                    case CurrentLanguageTextEnum.Turkish  :
                        return "tr";
                    case CurrentLanguageTextEnum.English  :
                        return "en";
                    case CurrentLanguageTextEnum.Arabic  :
                        return "ar";
                    default:
                        return "tr";
                }
            }
        }
        public PageController PageController
        {
            get
            {
                // This uses the same session slot as PageController.Current, so both return one
                // shared instance per session.
                if (Session["1545-5456-455467"] == null)
                {
                    PageController controller = new PageController();
                    Session["1545-5456-455467"] = controller;
                    return controller;
                }
                return (PageController)Session["1545-5456-455467"];
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            PageHelper.InitializeLanguage();

            // The match is case-insensitive and anywhere in the raw URL, query string included, so
            // "/Admin/Orders.aspx" and "/shop?ref=admin" both enter this branch.
            if (Request.RawUrl.IndexOf("admin", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-tr");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr-tr");

                // Without an admin session entry, any page except one named login.aspx is sent to
                // the admin login, with the current URL encoded as ReturnURL.
                if (Session["Admin-48-5678-468"] == null && !IsLoginPage(Request.FilePath))
                {
                    Response.Redirect("~/admin/login.aspx?ReturnURL=" + Server.UrlEncode(Request.RawUrl));
                }
                else if (Request.RawUrl.Contains("/admin/login.aspx") && Session["Admin-48-5678-468"] != null)
                {
                    // A signed-in admin who opens the admin login page is sent straight to the
                    // admin home instead.
                    Response.Redirect("~/admin/default.aspx");
                }
            }
        }

        public static void Redirect(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }

        private static bool IsLoginPage(string filePath)
        {
            // Only the file name is compared, so a login.aspx in any folder counts as the login
            // page.
            string fileName = VirtualPathUtility.GetFileName(filePath);
            return string.Equals(fileName, "login.aspx", StringComparison.OrdinalIgnoreCase);
        }

        #region Custom Methods

        public static CurrentLanguageTextEnum GetCurrentLanguage()
        {
            // This is the static counterpart of CurrentLanguage for code without a page instance;
            // unboxing throws when the session holds no language.
            return (CurrentLanguageTextEnum)HttpContext.Current.Session["CurrentLanguageText"];
        }

        #endregion
    }
}
