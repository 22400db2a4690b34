<%@ WebService Language="C#" Class="ItemDB.TestPaper" %>
