<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login1.aspx.cs" Inherits="App.Silverlight.Server.Login1" %>
<!DOCTYPE html>
<html>
<head id="head" runat="server">
    <title>Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1 id="appTitle" runat="server">Application</h1>
        <p>
            <label for="UserName">Name</label>
            <input type="text" id="UserName" runat="server" />
            <asp:RequiredFieldValidator ID="UserNameRequired" runat="server" ControlToValidate="UserName" EnableClientScript="false" Text="*" />
        </p>
        <p id="lblBadLogin" runat="server" visible="false">The user could not be created.</p>
        <asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
    </form>
</body>
</html>
