<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_QueryPublishObject_Dispatcher" %>
