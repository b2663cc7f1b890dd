<%@ Page Inherits="Cyvevo._Default" Language="C#" %>
