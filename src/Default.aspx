<%@ Page Language="C#" Inherits="UIProccess.KeOsPage" %>
<html><body><%= CurrentLanguageText %></body></html>
