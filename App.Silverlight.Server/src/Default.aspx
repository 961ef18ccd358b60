<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="App.Silverlight.Server.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Tracker</title>
    <style type="text/css">
        html, body, form { height: 100%; margin: 0; padding: 0; overflow: hidden; }
        #silverlightControlHost { height: 100%; width: 100%; }
    </style>
    <script type="text/javascript">
        // The client hides the HTML frames it shows over the plug-in while a popup of its own is open.
        function HideAllFrames() {
            var frames = document.getElementsByTagName("iframe");
            for (var i = 0; i < frames.length; i++)
                frames[i].style.visibility = "hidden";
        }

        function ShowAllFrames() {
            var frames = document.getElementsByTagName("iframe");
            for (var i = 0; i < frames.length; i++)
                frames[i].style.visibility = "visible";
        }

        // Posts the ping error that the client wrote into the hidden inputs.
        function OnSubmit() {
            document.forms[0].submit();
        }

        function SlReload() {
            window.location.href = "Default.aspx";
        }

        function GoToExportPage(url) {
            var frame = document.createElement("iframe");
            frame.style.display = "none";
            frame.src = url;
            document.body.appendChild(frame);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <input type="hidden" id="config" runat="server" />
        <input type="hidden" id="pingErrorMessage" runat="server" />
        <input type="hidden" id="pingErrorStackTrace" runat="server" />
        <div id="silverlightControlHost">
            <object data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">
                <param name="source" value="ClientBin/Framework.Silverlight.Client.xap" />
                <param name="background" value="white" />
                <param name="minRuntimeVersion" value="5.0.61118.0" />
                <param name="autoUpgrade" value="true" />
                <param name="enableHtmlAccess" value="true" />
                <param name="windowless" value="true" />
                <a href="http://go.microsoft.com/fwlink/?LinkID=149156&amp;v=5.0.61118.0" style="text-decoration: none">
                    <img src="http://go.microsoft.com/fwlink/?LinkId=161376" alt="Get Microsoft Silverlight" style="border-style: none" />
                </a>
            </object>
        </div>
    </form>
</body>
</html>
