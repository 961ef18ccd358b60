<%@ Application Codebehind="Global.asax.cs" Inherits="App.Silverlight.Server.Global" Language="C#" %>
