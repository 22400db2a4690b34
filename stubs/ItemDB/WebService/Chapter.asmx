<%@ WebService Language="C#" Class="ItemDB.Chapter" %>
