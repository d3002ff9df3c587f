/*
 * Checks that ResetState removes a value stored through SetStateValue, keeps a session entry
 * written directly, and leaves the same controller instance in place.
 */
using System.IO;
using System.Web;
using System.Web.SessionState;
using UIProccess;
using Xunit;

public class PageControllerTests
{
    [Fact]
    public void ResetStateClearsOnlyTheValuesSetThroughTheController()
    {
        HttpContext.Current = new HttpContext(new HttpRequest("Default.aspx", "http://127.0.0.1/Default.aspx", ""), new HttpResponse(TextWriter.Null));
        // Attaches an in-process session to the context, so that HttpContext.Current.Session has a
        // store to write to.
        SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        PageController controller = PageController.Current;
        controller.SetStateValue("x", 1);
        HttpContext.Current.Session["y"] = 2;

        controller.ResetState();

        Assert.Null(controller.GetStateValue("x"));
        Assert.Equal(2, controller.GetStateValue("y"));
        // Same instance means the reset does not replace the controller returned by Current.
        Assert.Same(controller, PageController.Current);
    }
}
