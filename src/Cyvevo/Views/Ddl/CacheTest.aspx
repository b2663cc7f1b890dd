<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>Cache test</title>
</head>
<body>
    <h2>Cache test</h2>
    <p>Loads one Ddl URL twice: the first load waits out the action's half second, the second comes from the output cache.</p>
    <ol id="loads"></ol>
    <script type="text/javascript">
        // the output cache keys on the path: a parent id that no visit named before is not cached yet
        var url = "<%= Url.Content("~/Ddl/Ddl_Keys_Address/") %>" + new Date().getTime() % 1000000000 + "/Street/Ddl_Street";

        function load(count) {
            var started = new Date().getTime();
            var request = new XMLHttpRequest();
            request.open("GET", url);
            request.onload = function () {
                var item = document.createElement("li");
                item.textContent = url + ": " + (new Date().getTime() - started) + " ms";
                document.getElementById("loads").appendChild(item);
                if (count > 1) load(count - 1);
            };
            request.send();
        }
        load(2);
    </script>
</body>
</html>
