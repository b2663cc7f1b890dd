<%@ Application Inherits="Cyvevo.MvcApplication" Language="C#" %>
