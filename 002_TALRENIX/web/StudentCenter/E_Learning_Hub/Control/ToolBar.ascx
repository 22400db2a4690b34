<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_Control_ToolBar" %>
