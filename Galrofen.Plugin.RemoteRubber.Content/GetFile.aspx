<%@ Page Language="C#" AutoEventWireup="true" Inherits="Galrofen.Plugin.RemoteRubber.Content.GetFile1" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>采集项目管理</title>
<script type="text/javascript">
function say(s) { document.getElementById("msg").innerHTML = s; }
function dec(s) { return decodeURIComponent(String(s).replace(/\+/g, "%20")); }
// StartGet.aspx 的回调
function StartGet(count, ok, repeat, bad, left, err) {
    say("链接 " + count + " 个，已采集 " + ok + "，重复 " + repeat + "，失败 " + bad + "，未采集 " + left + (err ? "<br />" + dec(err) : ""));
}
function OverGet(ok, bad) { say("采集完成：成功 " + ok + " 条，失败 " + bad + " 条"); }
function GetFile(total, n, err) { say("下载图片 " + n + "/" + total + (err ? "<br />" + dec(err) : "")); }
function RtPage() { location.href = "GetFile.aspx" + location.search; }
function toFrame(b) { document.getElementById("form1").target = b ? "ifr" : "_self"; return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<h2>采集项目</h2>
<p><a href="GetTopic.aspx">添加采集项目</a> | <a href="InfoContent.aspx">采集内容</a></p>
<table border="1" cellspacing="0" cellpadding="3">
<tr><th>ID</th><th>项目名称</th><th>网站</th><th>保存版块</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td><%# Eval("id") %></td>
<td><%# Eval("Name") %></td>
<td><%# Eval("SiteUrl") %></td>
<td><%# Eval("SaveForumName") %></td>
<td><a href="GetTopic.aspx?action=edit&amp;id=<%# Eval("id") %>">编辑</a>
 <a href="StartGet.aspx?Action=GhostObject&amp;id=<%# Eval("id") %>" target="ifr">克隆</a>
 <a href="StartGet.aspx?Action=DelObject&amp;id=<%# Eval("id") %>" target="ifr" onclick="return confirm('删除该采集项目？');">删除</a>
 <a href="InfoContent.aspx?save=object&amp;name=<%# Server.UrlEncode(Convert.ToString(Eval("Name"))) %>">内容</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<div id="pagess" runat="server"></div>
<p>采集项目：<asp:DropDownList ID="ddlObject" runat="server" />
<asp:DropDownList ID="ddlTimes" runat="server"><asp:ListItem Value="1">采集一次</asp:ListItem></asp:DropDownList>
<asp:Button ID="btGetFile" runat="server" Text="开始采集" OnClientClick="toFrame(true);" OnClick="btGetFile_Click" /></p>
<p>定时采集服务：<asp:Button ID="btStartService" runat="server" Text="启动服务" OnClientClick="toFrame(false);" OnClick="btStartService_Click" />
<asp:Button ID="btStopService" runat="server" Text="停止服务" OnClientClick="toFrame(false);" OnClick="btStopService_Click" /></p>
<div id="msg"></div>
</form>
<iframe name="ifr" id="ifr" style="display:none"></iframe>
</body>
</html>
