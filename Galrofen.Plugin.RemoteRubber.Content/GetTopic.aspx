<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Galrofen.Plugin.RemoteRubber.Content.GetTopic" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>采集项目设置</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="GetFile.aspx">采集项目</a></p>
<input type="hidden" id="txtID" runat="server" value="0" />
<div id="div_no1" runat="server">
<h3>第一步：基本设置</h3>
项目名称：<asp:TextBox ID="txtObajectName" runat="server" />
<asp:RequiredFieldValidator ID="rf1" runat="server" ControlToValidate="txtObajectName" ErrorMessage="请填写项目名称" /><br />
网站地址：<asp:TextBox ID="txtUrl" runat="server" Columns="60" />
<asp:RequiredFieldValidator ID="rf2" runat="server" ControlToValidate="txtUrl" ErrorMessage="请填写网站地址" />
<asp:RegularExpressionValidator ID="Rec1" runat="server" ControlToValidate="txtUrl" ValidationExpression="https?://.+" ErrorMessage="地址以http://开头" /><br />
列表页地址：<asp:TextBox ID="txtlisturl" runat="server" Columns="60" />
<asp:RequiredFieldValidator ID="rf5" runat="server" ControlToValidate="txtlisturl" ErrorMessage="请填写列表页地址" />
<asp:RegularExpressionValidator ID="Rec2" runat="server" ControlToValidate="txtlisturl" ValidationExpression="https?://.+" ErrorMessage="地址以http://开头" /><br />
编码：<asp:DropDownList ID="ddlEndcong" runat="server">
<asp:ListItem Value="GB2312">GB2312</asp:ListItem><asp:ListItem Value="UTF-8">UTF-8</asp:ListItem><asp:ListItem Value="BIG5">BIG5</asp:ListItem>
</asp:DropDownList>
保存到版块：<asp:DropDownList ID="ddlforum" runat="server" />
采集类型：<asp:DropDownList ID="ddlgettype" runat="server">
<asp:ListItem Value="1">文章</asp:ListItem><asp:ListItem Value="2">视频</asp:ListItem>
</asp:DropDownList><br />
<asp:CheckBox ID="cbDownFile" runat="server" Text="下载图片" />
<asp:CheckBox ID="cbGetPage" runat="server" Text="采集多个列表页" />
<asp:CheckBox ID="cbReverse" runat="server" Text="倒序采集" />
<asp:CheckBox ID="cbReturnByRepeate" runat="server" Text="遇到重复时退出采集" /><br />
过滤：<asp:CheckBoxList ID="cbClear" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="1">脚本</asp:ListItem><asp:ListItem Value="2">HTML标记</asp:ListItem><asp:ListItem Value="3">网址</asp:ListItem>
<asp:ListItem Value="4">链接</asp:ListItem><asp:ListItem Value="5">IFRAME</asp:ListItem>
</asp:CheckBoxList><br />
<asp:CheckBox ID="CheckBox1" runat="server" Text="获取列表页源码" Checked="true" />
<asp:Button ID="btNext1" runat="server" Text="下一步" OnClick="btNext1_Click" />
</div>
<div id="div_no2" runat="server" visible="false">
<h3>第二步：列表设置</h3>
列表页源码：<br /><asp:TextBox ID="txtListHtml" runat="server" TextMode="MultiLine" Rows="10" Columns="100" /><br />
列表开始：<asp:TextBox ID="txtListStart" runat="server" />
<asp:RegularExpressionValidator ID="rvset1" runat="server" ControlToValidate="txtListStart" ValidationExpression="[\s\S]{1,1000}" ErrorMessage="最多1000字" />
列表结束：<asp:TextBox ID="txtListOver" runat="server" />
<asp:RegularExpressionValidator ID="rvset2" runat="server" ControlToValidate="txtListOver" ValidationExpression="[\s\S]{1,1000}" ErrorMessage="最多1000字" /><br />
链接开始：<asp:TextBox ID="txtLinkStart" runat="server" />
<asp:RegularExpressionValidator ID="rvset3" runat="server" ControlToValidate="txtLinkStart" ValidationExpression="[\s\S]{1,1000}" ErrorMessage="最多1000字" />
链接结束：<asp:TextBox ID="txtLinkOver" runat="server" />
<asp:RegularExpressionValidator ID="rvset4" runat="server" ControlToValidate="txtLinkOver" ValidationExpression="[\s\S]{1,1000}" ErrorMessage="最多1000字" /><br />
多个列表页地址（*代表页码）：<asp:TextBox ID="txtPageUrl" runat="server" Columns="60" />
从 <asp:TextBox ID="txtStartNum" runat="server" Text="1" Columns="4" /> 到 <asp:TextBox ID="txtOverNum" runat="server" Text="2" Columns="4" /><br />
<asp:CheckBox ID="CheckBox2" runat="server" Text="获取内容页源码" Checked="true" />
<asp:Button ID="btUp1" runat="server" Text="上一步" CausesValidation="false" OnClick="btUp1_Click" />
<asp:Button ID="btNext2" runat="server" Text="下一步" OnClick="btNext2_Click" />
</div>
<div id="div_no3" runat="server" visible="false">
<h3>第三步：内容设置</h3>
内容页源码：<br /><asp:TextBox ID="txtContentHtml" runat="server" TextMode="MultiLine" Rows="10" Columns="100" /><br />
标题开始：<asp:TextBox ID="txtTitleStart" runat="server" /> 标题结束：<asp:TextBox ID="txtTitleOver" runat="server" /><br />
内容开始：<asp:TextBox ID="txtContentStart" runat="server" /> 内容结束：<asp:TextBox ID="txtContentOver" runat="server" />
<asp:RegularExpressionValidator ID="rvset5" runat="server" ControlToValidate="txtContentOver" ValidationExpression="[\s\S]{1,1000}" ErrorMessage="最多1000字" /><br />
<asp:CheckBox ID="cbReplace" runat="server" Text="替换（旧=新,旧=新）" /> <asp:TextBox ID="txtContentReplace" runat="server" Columns="60" /><br />
<asp:CheckBox ID="cbRexge" runat="server" Text="正则清除（用###分隔）" /> <asp:TextBox ID="txtClear" runat="server" Columns="60" /><br />
<div id="div_getpage" runat="server">
<asp:CheckBox ID="cbContentPage" runat="server" Text="内容分页" />
分页标记：<asp:TextBox ID="txtContentPage" runat="server" />
页码从 <asp:TextBox ID="txtContentPageStart" runat="server" Text="2" Columns="4" /> 到 <asp:TextBox ID="txtContentPageOver" runat="server" Text="10" Columns="4" /><br />
分页区域开始：<asp:TextBox ID="txtContentPageStartA" runat="server" /> 分页区域结束：<asp:TextBox ID="txtContentPageStartB" runat="server" /><br />
分页地址（{*}代表页码）：<asp:TextBox ID="txtContentPageUrlA" runat="server" />
<asp:CheckBox ID="cbzidong" runat="server" Text="自动获取链接" />
</div>
<asp:CheckBox ID="CheckBox3" runat="server" Text="预览标题和内容" Checked="true" />
<asp:Button ID="btUP2" runat="server" Text="上一步" CausesValidation="false" OnClick="btUP2_Click" />
<asp:Button ID="btNext3" runat="server" Text="下一步" OnClick="btNext3_Click" />
</div>
<div id="div_no4" runat="server" visible="false">
<h3>第四步：预览并保存</h3>
标题：<asp:Label ID="lbTitle" runat="server" /><br />
内容：<br /><asp:Label ID="lbContent" runat="server" /><br />
<asp:Button ID="btUp3" runat="server" Text="上一步" CausesValidation="false" OnClick="btUp3_Click" />
<asp:Button ID="btSave" runat="server" Text="保存" OnClick="btSave_Click" />
</div>
</form>
</body>
</html>
