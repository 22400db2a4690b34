<%@ WebService Language="C#" Class="CyriFen.CyriFenWebService" %>
