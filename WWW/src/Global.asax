<%@ Application Inherits="WWW.Global" Language="C#" %>
