<%@ Application Language="C#" Inherits="SmartDialogControlsSite.MvcApplication" %>
