<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_TemporaryInquiry" %>
