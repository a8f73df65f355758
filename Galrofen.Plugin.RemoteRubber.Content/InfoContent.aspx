<%@ Page Language="C#" AutoEventWireup="true" Inherits="Galrofen.Plugin.RemoteRubber.Content.InfoContent" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>采集内容</title>
<script type="text/javascript">
// StartGet.aspx?Action=ContentSet 的回调
function showpupmsg() { document.getElementById("msg").innerHTML = "操作完成"; location.reload(); }
// StartGet.aspx?Action=UserName 回复用户ID
function GetUserID() {
    var x = new XMLHttpRequest();
    x.open("GET", "StartGet.aspx?Action=UserName&user=" + encodeURIComponent(document.getElementById("txtusername").value), true);
    x.onload = function () { document.getElementById("txtuserid").value = x.responseText.replace(/\s/g, ""); };
    x.send();
}
</script>
</head>
<body>
<h2>采集内容</h2>
<p><a href="GetFile.aspx">采集项目</a> |
<a href="InfoContent.aspx">全部</a> <a href="InfoContent.aspx?save=true">已入库</a> <a href="InfoContent.aspx?save=false">未入库</a> |
每页 <a href="<%= ReturnURL() %>num=20">20</a> <a href="<%= ReturnURL() %>num=50">50</a> <a href="<%= ReturnURL() %>num=100">100</a></p>
<form id="form2" method="post" action="StartGet.aspx?Action=ContentSet" target="ifr">
<table border="1" cellspacing="0" cellpadding="3">
<tr><th></th><th>标题</th><th>状态</th><th>采集项目</th><th>版块</th><th>采集时间</th></tr>
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td><input type="checkbox" name="cbid" value="<%# Eval("id") %>" /></td>
<td><a href="StartGet.aspx?Action=GetContent&amp;id=<%# Eval("id") %>" target="_blank"><%# LeftTitle(Convert.ToString(Eval("Title")), 40) %></a></td>
<td><%# ReturnStr(Convert.ToBoolean(Eval("IsPost"))) %></td>
<td><a href="InfoContent.aspx?save=object&amp;name=<%# Server.UrlEncode(Convert.ToString(Eval("GetObjectName"))) %>"><%# Eval("GetObjectName") %></a></td>
<td><a href="InfoContent.aspx?save=forum&amp;id=<%# Eval("SaveForumID") %>"><%# Eval("SaveForumName") %></a></td>
<td><%# Eval("GetDate") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<div id="pages" runat="server"></div>
<p>操作：<select name="ddlSave" id="ddlSave">
<option value="0">请选择</option>
<option value="1">发布选中内容到版块</option>
<option value="2">删除选中内容</option>
<option value="3">删除7天前的内容</option>
<option value="4">删除30天前的内容</option>
<option value="5">删除全部内容</option>
</select>
版块：<select id="ddlforum" runat="server"></select>
用户名：<input type="text" name="txtusername" id="txtusername" onchange="GetUserID();" />
用户ID：<input type="text" name="txtuserid" id="txtuserid" />
<input type="submit" value="执行" /></p>
</form>
<div id="msg"></div>
<iframe name="ifr" id="ifr" style="display:none"></iframe>
</body>
</html>
