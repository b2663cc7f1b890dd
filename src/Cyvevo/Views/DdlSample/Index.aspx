<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<Cyvevo.Models.DdlSampleFormModel>" %>
<!DOCTYPE html>
<html>
<head>
    <title>Address</title>
    <script type="text/javascript">
        // the calls that DdlFormModel.SetChilds writes into each dropdown's onchange
        function ClearChilds(id) {
            document.getElementById(id).options.length = 0;
        }

        function GetChilds(id, ddlKeyConfig, childId, childKey, grandChildIds) {
            var parentId = document.getElementById(id).value;
            if (parentId == "") {
                ClearChilds(childId);
                return;
            }
            var request = new XMLHttpRequest();
            request.open("GET", "<%= Url.Content("~/Ddl/") %>" +
                [ddlKeyConfig, parentId, childId, childKey, grandChildIds].map(encodeURIComponent).join("/"));
            request.onload = function () {
                document.getElementById(childId).outerHTML = request.responseText;
            };
            request.send();
        }
    </script>
</head>
<body>
    <h2>Address</h2>
    <% using (Html.BeginForm()) { %>
        <p>Country <% Html.RenderPartial("GetDdl", Model.Countries); %></p>
        <p>City <% Html.RenderPartial("GetDdl", Model.Cities); %></p>
        <p>Suburb <% Html.RenderPartial("GetDdl", Model.Suburbs); %></p>
        <p>Street <% Html.RenderPartial("GetDdl", Model.Streets); %></p>
        <p>Other info <%= Html.TextBox("OtherInfo", Model.Data.OtherInfo) %></p>
    <% } %>
</body>
</html>
