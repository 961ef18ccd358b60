<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebservicePingError.aspx.cs" Inherits="App.Silverlight.Server.WebservicePingError" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Service error</title>
</head>
<body>
    <h1>The application service does not answer</h1>
    <div id="lblMessage" runat="server"></div>
    <pre id="lblStackTrace" runat="server"></pre>
</body>
</html>
