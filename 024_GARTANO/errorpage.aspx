<%@ Page Language="C#" %>
<%-- The page openfile.aspx sends a caller to when the file it names can't be found or read, in its plainest form. --%>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body><p>The file could not be opened.</p></body>
</html>
