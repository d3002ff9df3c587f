<%@ Page Language="C#" Inherits="UIProccess.KeOsPage" %>
<html><body><%= Session["Admin-48-5678-468"] %> <%= System.Globalization.CultureInfo.CurrentCulture.Name %></body></html>
