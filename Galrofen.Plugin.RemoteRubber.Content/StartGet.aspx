<%@ Page Language="C#" AutoEventWireup="true" Inherits="Galrofen.Plugin.RemoteRubber.Content.StartGet" %>
