<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.MembrosPage" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Membros" Namespace="COMPONENTS.UI" TagPrefix="cc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<title>Membros</title>
	<meta charset="utf-8" />
	<telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
	<telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
		<script src="node_modules/sweetalert/dist/sweetalert.min.js"></script>
		<style>label { display: inline-block; width: 12em; } p { margin: 4px; }</style>
	</telerik:RadCodeBlock>
</head>
<body>
	<form id="Form1" runat="server">
		<asp:ScriptManager ID="MainScriptManager" runat="server" />
		<telerik:RadCodeBlock ID="BodyCodeBlock" runat="server">
			<script>
				// Enter moves to the next field (Utility.SetControlTabOnEnter).
				function TabOnEnter(e, c) {
					if (e.keyCode != 13) return true;
					var f = c.form.elements;
					for (var i = 0; i < f.length - 1; i++) if (f[i] == c) f[i + 1].focus();
					return false;
				}
				// The controls here are plain HTML: nothing to set up on the client.
				function InitializeClient() { }
				// Fields are validated on the server (PrvMembrosPageProvider.Validate).
				function RegisterClientValidateScript() { }
				// The uploader is hidden in view mode.
				function AdjustFileUploader(legacy) { document.getElementById("<%= GMultiMedia2.ClientID %>").style.display = legacy == "True" ? "none" : ""; }
				function sweetAlert_SweetAlert1() { swal("Membros", "Registro salvo com sucesso!", "success"); }
			</script>
		</telerik:RadCodeBlock>
		<telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
		<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
			<div id="LayoutContainer1" runat="server">
				<h2><telerik:RadLabel ID="Label35" runat="server" Text="Membros" /></h2>
				<div id="Div2" runat="server">
					<telerik:RadButton ID="Button21" runat="server" CommandName="NewRecord" Text="Novo" /> <telerik:RadButton ID="Button27" runat="server" CommandName="DeleteRecord" Text="Excluir" /> <telerik:RadButton ID="Button25" runat="server" CommandName="SaveRecord" Text="Salvar" /> <telerik:RadButton ID="Button26" runat="server" CommandName="CancelRecord" Text="Cancelar" />
					<telerik:RadButton ID="Button28" runat="server" Text="Voltar" OnClientClick="location.href='Inicio.html'; return false;" />
				</div>
					<p><telerik:RadLabel ID="Label40" runat="server" AssociatedControlID="GMultiMedia2" Text="Foto" />
						<asp:Image ID="imgFoto" runat="server" Height="120" /> <cc:GMultiMedia ID="GMultiMedia2" runat="server" SessionHandlerObjectName="foto34963" SaveAsFile="true" /></p>
					<p><telerik:RadLabel ID="Label41" runat="server" AssociatedControlID="RadTextBox4" Text="Rol" />
						<telerik:RadTextBox ID="RadTextBox4" runat="server" ReadOnly="true" /></p>
					<p><telerik:RadLabel ID="Label42" runat="server" AssociatedControlID="RadTextBox5" Text="Nome" />
						<telerik:RadTextBox ID="RadTextBox5" runat="server" /></p>
					<p><telerik:RadLabel ID="Label52" runat="server" AssociatedControlID="DatePicker1" Text="Nascimento" />
						<telerik:RadDatePicker ID="DatePicker1" runat="server" /></p>
					<p><telerik:RadLabel ID="Label53" runat="server" AssociatedControlID="ComboBox3" Text="Sexo" />
						<telerik:RadComboBox ID="ComboBox3" runat="server" OnItemsRequested="___ComboBox3_OnItemsRequested" /></p>
					<p><telerik:RadLabel ID="Label46" runat="server" AssociatedControlID="RadTextBox11" Text="Tel. Celular" />
						<telerik:RadTextBox ID="RadTextBox11" runat="server" /></p>
					<p><telerik:RadLabel ID="Label47" runat="server" AssociatedControlID="RadTextBox12" Text="Tel. Fixo" />
						<telerik:RadTextBox ID="RadTextBox12" runat="server" /></p>
					<p><telerik:RadLabel ID="Label48" runat="server" AssociatedControlID="RadTextBox25" Text="CPF" />
						<telerik:RadTextBox ID="RadTextBox25" runat="server" /></p>
					<p><telerik:RadLabel ID="Label49" runat="server" AssociatedControlID="RadTextBox14" Text="RG" />
						<telerik:RadTextBox ID="RadTextBox14" runat="server" /></p>
					<p><telerik:RadLabel ID="Label50" runat="server" AssociatedControlID="RadTextBox15" Text="Naturalidade" />
						<telerik:RadTextBox ID="RadTextBox15" runat="server" /></p>
					<p><telerik:RadLabel ID="Label51" runat="server" AssociatedControlID="ComboBox4" Text="Estado Civil" />
						<telerik:RadComboBox ID="ComboBox4" runat="server" OnItemsRequested="___ComboBox4_OnItemsRequested" /></p>
					<p><telerik:RadLabel ID="Label79" runat="server" AssociatedControlID="RadTextBox33" Text="E-mail" />
						<telerik:RadTextBox ID="RadTextBox33" runat="server" /></p>
					<p><telerik:RadLabel ID="Label60" runat="server" AssociatedControlID="RadTextBox23" Text="Formação Acadêmica" />
						<telerik:RadTextBox ID="RadTextBox23" runat="server" /></p>
					<p><telerik:RadLabel ID="Label61" runat="server" AssociatedControlID="RadTextBox24" Text="Profissão" />
						<telerik:RadTextBox ID="RadTextBox24" runat="server" /></p>
					<p><telerik:RadLabel ID="Label55" runat="server" AssociatedControlID="RadTextBox27" Text="CEP" />
						<telerik:RadTextBox ID="RadTextBox27" runat="server" /></p>
					<p><telerik:RadLabel ID="Label63" runat="server" AssociatedControlID="RadTextLogradouro" Text="Logradouro" />
						<telerik:RadTextBox ID="RadTextLogradouro" runat="server" /></p>
					<p><telerik:RadLabel ID="Label54" runat="server" AssociatedControlID="RadTextBox16" Text="Número" />
						<telerik:RadTextBox ID="RadTextBox16" runat="server" /></p>
					<p><telerik:RadLabel ID="Label67" runat="server" AssociatedControlID="RadTextBairro" Text="Bairro" />
						<telerik:RadTextBox ID="RadTextBairro" runat="server" /></p>
					<p><telerik:RadLabel ID="Label57" runat="server" AssociatedControlID="RadTextCidade" Text="Cidade" />
						<telerik:RadTextBox ID="RadTextCidade" runat="server" /></p>
					<p><telerik:RadLabel ID="Label56" runat="server" AssociatedControlID="RadTextUF" Text="UF" />
						<telerik:RadTextBox ID="RadTextUF" runat="server" /></p>
					<p><telerik:RadLabel ID="Label58" runat="server" AssociatedControlID="RadTextComplemento" Text="Complemento" />
						<telerik:RadTextBox ID="RadTextComplemento" runat="server" /></p>
					<p><telerik:RadLabel ID="Label59" runat="server" AssociatedControlID="RadTextBox22" Text="Cônjuge" />
						<telerik:RadTextBox ID="RadTextBox22" runat="server" /></p>
					<p><telerik:RadLabel ID="Label68" runat="server" AssociatedControlID="RadTextBox7" Text="Pai" />
						<telerik:RadTextBox ID="RadTextBox7" runat="server" /></p>
					<p><telerik:RadLabel ID="Label43" runat="server" AssociatedControlID="RadTextBox8" Text="Mãe" />
						<telerik:RadTextBox ID="RadTextBox8" runat="server" /></p>
					<p><telerik:RadLabel ID="Label62" runat="server" AssociatedControlID="DatePicker2" Text="Conversão" />
						<telerik:RadDatePicker ID="DatePicker2" runat="server" /></p>
					<p><telerik:RadLabel ID="Label71" runat="server" AssociatedControlID="DatePicker3" Text="Batismo" />
						<telerik:RadDatePicker ID="DatePicker3" runat="server" /></p>
					<p><telerik:RadLabel ID="Label80" runat="server" AssociatedControlID="DatePicker4" Text="Apresentação (criança)" />
						<telerik:RadDatePicker ID="DatePicker4" runat="server" /></p>
					<p><telerik:RadLabel ID="Label64" runat="server" AssociatedControlID="ComboBox7" Text="Situação" />
						<telerik:RadComboBox ID="ComboBox7" runat="server" OnItemsRequested="___ComboBox7_OnItemsRequested" /></p>
					<p><telerik:RadLabel ID="Label72" runat="server" AssociatedControlID="RadTextBox32" Text="Distrito" />
						<telerik:RadTextBox ID="RadTextBox32" runat="server" /></p>
					<p><telerik:RadLabel ID="Label73" runat="server" AssociatedControlID="RadTextBox29" Text="Coordenação" />
						<telerik:RadTextBox ID="RadTextBox29" runat="server" /></p>
					<p><telerik:RadLabel ID="Label74" runat="server" AssociatedControlID="RadTextBox30" Text="Supervisão" />
						<telerik:RadTextBox ID="RadTextBox30" runat="server" /></p>
					<p><telerik:RadLabel ID="Label75" runat="server" AssociatedControlID="RadTextBox31" Text="Célula" />
						<telerik:RadTextBox ID="RadTextBox31" runat="server" /></p>
					<p><telerik:RadLabel ID="Label76" runat="server" AssociatedControlID="ComboBox8" Text="Função" />
						<telerik:RadComboBox ID="ComboBox8" runat="server" OnItemsRequested="___ComboBox8_OnItemsRequested" /></p>
					<p><telerik:RadLabel ID="Label77" runat="server" AssociatedControlID="ComboBox9" Text="Grau Ministerial" />
						<telerik:RadComboBox ID="ComboBox9" runat="server" OnItemsRequested="___ComboBox9_OnItemsRequested" /></p>
					<p><telerik:RadLabel ID="Label78" runat="server" AssociatedControlID="ComboBox10" Text="Núcleo" />
						<telerik:RadComboBox ID="ComboBox10" runat="server" OnItemsRequested="___ComboBox10_OnItemsRequested" /></p>
					<p><telerik:RadLabel ID="Label22" runat="server" AssociatedControlID="ComboBox1" Text="Centro de Custo" />
						<telerik:RadComboBox ID="ComboBox1" runat="server" OnItemsRequested="___ComboBox1_OnItemsRequested" /></p>
					<p><telerik:RadLabel ID="Label81" runat="server" AssociatedControlID="RadTextBox34" Text="Observações" />
						<telerik:RadTextBox ID="RadTextBox34" runat="server" /></p>
				<telerik:RadButton ID="Button19" runat="server" CommandName="SaveRecord" Text="Salvar" /> <telerik:RadButton ID="Button18" runat="server" CommandName="CancelRecord" Text="Cancelar" />
			</div>
		</telerik:RadAjaxPanel>
		<telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
	</form>
</body>
</html>
