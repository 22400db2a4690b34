<%@ Control Language="C#" AutoEventWireup="true" Inherits="BBS_Controls_JumpToBBS" %>
