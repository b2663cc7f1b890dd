<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Cyvevo.Models.DdlFormModel>" %>
<%= Html.DropDownList(Model.DdlName, Model.DdlData, Model.HtmlAttributes) %>
