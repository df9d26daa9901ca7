<%@ Application Inherits="NinjectSOAP.Server.Web.Global" %>
