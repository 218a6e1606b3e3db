<%@ Application Inherits="zalraria.api.MvcApplication" Language="C#" %>
