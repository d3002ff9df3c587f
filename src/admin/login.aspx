<%@ Page Language="C#" Inherits="UIProccess.KeOsPage" %>
<script runat="server">
    protected void SignIn(object sender, EventArgs e)
    {
        if (System.Web.Security.FormsAuthentication.Authenticate(UserName.Text, Password.Text))
        {
            Session["Admin-48-5678-468"] = UserName.Text;
            Redirect(Request.QueryString["ReturnURL"] ?? "~/admin/default.aspx");
        }
        else
        {
            Message.Text = "Kullanıcı adı veya şifre hatalı.";
        }
    }
</script>
<html><body><form runat="server">
<asp:TextBox ID="UserName" runat="server" />
<asp:TextBox ID="Password" TextMode="Password" runat="server" />
<asp:Button ID="Login" Text="Giriş" OnClick="SignIn" runat="server" />
<asp:Label ID="Message" runat="server" />
</form></body></html>
