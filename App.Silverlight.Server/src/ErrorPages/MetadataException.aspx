<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MetadataException.aspx.cs" Inherits="App.Silverlight.Server.MetadataException" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Application start error</title>
</head>
<body>
    <h1>The application's metadata could not be loaded</h1>
    <div id="lblMessage" runat="server"></div>
    <pre id="lblStackTrace" runat="server"></pre>
</body>
</html>
