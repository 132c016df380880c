<%@ Application Inherits="RadarWebNetMVC.MvcApplication" Language="C#" %>
