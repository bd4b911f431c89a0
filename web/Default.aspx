<%@ Page Language="C#" Inherits="SignIn" %>
<!DOCTYPE html>
<html><head runat="server"><title>Sign in</title></head>
<body>
<form id="form1" runat="server">
<h3>Sign in (stand-in for the back office's sign-in)</h3>
User <asp:DropDownList ID="CmbUser" runat="server" />
Profile <asp:DropDownList ID="CmbProfile" runat="server">
  <asp:ListItem Value="F">F - Final</asp:ListItem>
  <asp:ListItem Value="P">P - Provisional</asp:ListItem>
  <asp:ListItem Value="M">M - Maker</asp:ListItem>
  <asp:ListItem Value="C">C - Checker</asp:ListItem>
</asp:DropDownList>
<asp:Button ID="BtnSignIn" runat="server" Text="Sign in" OnClick="BtnSignIn_Click" />
<asp:Panel ID="PnlPages" runat="server">
  <p>Signed in as <%= Session["userid"] %>, profile <%= Session["EntryProfileType"] %>.</p>
  <ul>
    <li><a href="DP/CDSL/User/ELRONO_CreateDPAccount.aspx">Create DP Account</a></li>
    <li><a href="DP/CDSL/User/ELRONO_VerifyDPAccount.aspx">Verify DP Account</a></li>
    <li><a href="DP/CDSL/User/ELRONO_AuthorizeDPAccount.aspx">Authorize DP Account</a></li>
    <li><a href="DP/CDSL/User/ELRONO_ExportDPAccount.aspx">Export DP Account</a></li>
  </ul>
</asp:Panel>
</form>
</body></html>
