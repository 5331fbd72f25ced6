<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="SendEmailToMultipleEmailAddressesWithInlineImage.Default" %>
<!DOCTYPE html>
<html>
<head><title>Send email</title></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="Panel1" runat="server">
<h1><asp:Label ID="lblheading" runat="server" Text="Send email" /></h1>
<asp:Label ID="Label1" runat="server" Text="To (separated by commas)" /><br />
<asp:TextBox ID="Txt_toaddress" runat="server" /><br />
<asp:Label ID="Label3" runat="server" Text="Subject" /><br />
<asp:TextBox ID="Txt_Subject" runat="server" /><br />
<asp:Label ID="Label2" runat="server" Text="Body" /><br />
<asp:TextBox ID="Txt_Bodycontent" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="btn_sendemail" runat="server" Text="Send" OnClick="btn_sendemail_Click" />
</asp:Panel>
</form>
</body>
</html>
