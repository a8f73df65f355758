<%@ Page Language="C#" Inherits="Galrofen.Web.install.succeed" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>安装成功</title></head>
<body>
<h1>安装成功</h1>
<p>Installation succeeded. 论坛已安装完成。</p>
</body>
</html>
