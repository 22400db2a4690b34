<%@ Control Language="C#" AutoEventWireup="true" Inherits="Chat_Controls_EnterChat" %>
