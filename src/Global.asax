<%@ Application Inherits="FypTry.MvcApplication" Language="C#" %>
