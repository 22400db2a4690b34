<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Personalization_Designer" %>
