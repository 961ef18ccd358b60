<%@ WebHandler Language="C#" CodeBehind="Download.ashx.cs" Class="App.Silverlight.Server.Download" %>
