<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="App.Silverlight.Server.Login" %>
<!DOCTYPE html>
<html>
<head id="head" runat="server">
    <title>Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1 id="appTitle" runat="server">Application</h1>
        <p>
            <label for="UserName">Login</label>
            <input type="text" id="UserName" runat="server" />
            <asp:RequiredFieldValidator ID="UserNameRequired" runat="server" ControlToValidate="UserName" EnableClientScript="false" Text="*" />
        </p>
        <p>
            <label for="Password">Password</label>
            <input type="password" id="Password" runat="server" />
            <asp:RequiredFieldValidator ID="PasswordRequired" runat="server" ControlToValidate="Password" EnableClientScript="false" Text="*" />
        </p>
        <p>
            <input type="checkbox" id="rememberme" runat="server" />
            <label for="rememberme">Remember me</label>
        </p>
        <p id="lblBadLogin" runat="server" visible="false">The login or password is wrong.</p>
        <asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
    </form>
</body>
</html>
