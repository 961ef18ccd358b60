<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DbConnectionError.aspx.cs" Inherits="App.Silverlight.Server.DbConnectionError" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Database connection error</title>
</head>
<body>
    <h1>The database cannot be opened</h1>
    <div id="lblMessage" runat="server"></div>
    <pre id="lblStackTrace" runat="server"></pre>
</body>
</html>
