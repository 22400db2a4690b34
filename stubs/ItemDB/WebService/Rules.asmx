<%@ WebService Language="C#" Class="ItemDB.Rules" %>
