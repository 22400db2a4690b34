<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_StaDataExport_Download" %>
