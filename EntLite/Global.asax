<%@ Application Codebehind="Global.asax.cs" Inherits="EntLite.WebApiApplication" Language="C#" %>
