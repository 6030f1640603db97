<%@ Application ClassName="HcApplication" Inherits="ASP.global_asax" Language="C#" %>
