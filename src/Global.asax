<%@ Application Inherits="AlneDex.Web.Translator.MvcApplication" %>
