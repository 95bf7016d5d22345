/*
 * Shows and edits one row of the "membros" table as an ASP.NET form built from Telerik controls,
 * opened straight in edit mode. OnInit resolves five Param values from the query string, then the
 * session, then "0", and SetStartFilter uses ParamRolMembro to narrow the main provider to a
 * single RolMembro. DefinePageContent copies a provider item into the controls, while
 * UpdateItemFromControl and LoadItemFromControl copy the controls back into an item.
 * InitializeAlias then mirrors the item into public fields and into PageProvider.AliasVariables,
 * which SetParametersValues, the post-save email process and the photo preview read. Photo uploads
 * held in GMultiMedia2 are saved on commit and deleted on rollback.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using COMPONENTS;
using COMPONENTS.Data;
using ASP;
using PROJETO.DataProviders;
using COMPONENTS.UI;
using PROJETO;

using System.Globalization;

namespace PROJETO.DataPages
{
	#region " Page Class "
	/// <summary>
	/// Implements IRequiresSessionState so HttpContext.Current.Session is available in OnInit,
	/// where the Param fallbacks read it.
	/// </summary>
	public class MembrosPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Built in CreateProvider; it holds the main data provider, the static combo lists, the
		/// provider-backed combo sources and the two lookup providers checked in
		/// SetParametersValues, so every member that touches it depends on CreateProvider having
		/// run.
		/// </summary>
		protected PrvMembrosPageProvider PageProvider;
		/// <summary>
		/// The four nullable date fields are set only by InitializeAlias; they stay null when there
		/// is no item or when the stored text cannot be parsed as a date.
		/// </summary>
		public Nullable<DateTime> NascimentoField;
		public Nullable<DateTime> ConversaoField;
		public Nullable<DateTime> BatismoField;
		public Nullable<DateTime> DtApresentacaoCriancaField;
		
		/// <summary>
		/// Resolves the Param fields before base.OnInit runs, so whatever the base initialization
		/// triggers already sees the final values. A request with no referrer is redirected and
		/// never reaches base.OnInit.
		/// </summary>
		protected override void OnInit(System.EventArgs e)
		{
			// ParamRolMembro Injection Code 
			ParamRolMembro = HttpContext.Current.Request.QueryString["ParamRolMembro"];
			// Session["ParamRolMembro"] may be absent, and calling ToString on the null entry
			// throws; the empty catch absorbs that and leaves the value empty so the check below
			// can apply the default.
			try
			{
				if (string.IsNullOrEmpty(ParamRolMembro))
				{
					ParamRolMembro = HttpContext.Current.Session["ParamRolMembro"].ToString();
				}
			}
			catch
			{
			}
			// Example: a URL without ParamRolMembro and no session entry ends here with "0", so
			// the start filter compares RolMembro with "0" rather than being left empty.
			if (string.IsNullOrEmpty(ParamRolMembro))
			{
				ParamRolMembro = "0";
			}
			// ParamCelula Injection Code 
			ParamCelula = HttpContext.Current.Request.QueryString["ParamCelula"];
			try
			{
				if (string.IsNullOrEmpty(ParamCelula))
				{
					ParamCelula = HttpContext.Current.Session["ParamCelula"].ToString();
				}
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(ParamCelula))
			{
				ParamCelula = "0";
			}
			// Paramdistrito Injection Code 
			Paramdistrito = HttpContext.Current.Request.QueryString["Paramdistrito"];
			try
			{
				if (string.IsNullOrEmpty(Paramdistrito))
				{
					Paramdistrito = HttpContext.Current.Session["Paramdistrito"].ToString();
				}
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(Paramdistrito))
			{
				Paramdistrito = "0";
			}
			// ParamCoordenacao Injection Code 
			ParamCoordenacao = HttpContext.Current.Request.QueryString["ParamCoordenacao"];
			try
			{
				if (string.IsNullOrEmpty(ParamCoordenacao))
				{
					ParamCoordenacao = HttpContext.Current.Session["ParamCoordenacao"].ToString();
				}
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(ParamCoordenacao))
			{
				ParamCoordenacao = "0";
			}
			// ParamSupervisao Injection Code 
			ParamSupervisao = HttpContext.Current.Request.QueryString["ParamSupervisao"];
			try
			{
				if (string.IsNullOrEmpty(ParamSupervisao))
				{
					ParamSupervisao = HttpContext.Current.Session["ParamSupervisao"].ToString();
				}
			}
			catch
			{
			}
			if (string.IsNullOrEmpty(ParamSupervisao))
			{
				ParamSupervisao = "0";
			}
			
			// AjaxPanel has to point at MainAjaxPanel before any ResponseScripts are queued below,
			// and Form1_LoadCompleted and the save handler queue scripts on it too.
			this.AjaxPanel = this.MainAjaxPanel;
			if (this.IsPostBack)
			{
				// On postbacks the client setup function is re-run 100 ms after the AJAX response
				// arrives, because a partial update does not repeat the initial page-load scripts.
				this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}
			// A request with no UrlReferrer, such as a typed or bookmarked address, is sent to the
			// start page; Response.Redirect(string) ends the response, and base.OnInit sits only
			// in the else branch.
			if ((HttpContext.Current.Request.UrlReferrer == null))
			{
				System.Web.HttpContext.Current.Response.Redirect(Utility.StartPageName);
			}
			else
			{
				// The client validation registration is queued for every request that has a
				// referrer, with the same 100 ms delay as the postback script above.
				this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
				
				if (!this.PageInsert)
				{
					this.DisableEnableContros(false);
				}
				
				// Called last so the base initialization works with the AjaxPanel and Param values
				// already set.
				base.OnInit(e);
			}
		}
		
		/// <summary>
		/// The provider gets a reference to the page; until this runs PageProvider is null and
		/// SetStartFilter, SetParametersValues and the combo handlers cannot work.
		/// </summary>
		public override void CreateProvider()
		{
			this.PageProvider = new PrvMembrosPageProvider(this);
		}
		
		private void InitializePageContent()
		{
		}
		
		/// <summary>
		/// Fixed identifier handed to the base page; the same digits also appear in the "foto34963"
		/// media key used by ClearFields, DefinePageContent and Form1_LoadCompleted.
		/// </summary>
		public override string FormID
		{
			get
			{
				return "34963";
			}
		}

		/// <summary>
		/// Table name the base page binds to; the field names read from and written to items
		/// throughout this class are columns of this row.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "membros";
			}
		}
		
		/// <summary>
		/// Same database name that GetDataProviderItem passes when it builds the item for the
		/// "AtualizarEmailLider" provider.
		/// </summary>
		public override string DatabaseName
		{
			get
			{
				return "galvorix";
			}
		}
		
		public override string PageName
		{
			get
			{
				return "MembrosPage.aspx";
			}
		}
		
		public override string ProjectID
		{
			get
			{
				return "25BD3B22";
			}
		}
		
		/// <summary>
		/// Returned as the string "false", not as a bool.
		/// </summary>
		public override string TableParameters
		{
			get
			{
				return "false";
			}
		}
		
		/// <summary>
		/// Fixed at true, so the condition in ClearFields always falls to
		/// DisableEnableContros(true).
		/// </summary>
		public override bool PageInsert
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// CanEdit, CanInsert and CanDelete are worked out again on every read by calling the base
		/// validation methods; nothing is cached.
		/// </summary>
		public override bool CanEdit
		{
			get
			{
				return this.UpdateValidation();
			}
		}
		
		public override bool CanInsert
		{
			get
			{
				return this.InsertValidation();
			}
		}
		
		public override bool CanDelete
		{
			get
			{
				return this.DeleteValidation();
			}
		}
		
		public override bool CanView
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// Together with CanView being true, the page opens a found row ready for editing rather
		/// than read-only.
		/// </summary>
		public override bool OpenInEditMode
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// Builds the WHERE fragment for the main provider: the quoted RolMembro column, " = ", and
		/// ParamRolMembro turned into an SQL text literal by Dao.ToSql. Example: ParamRolMembro
		/// "125" gives a filter comparing RolMembro with the text literal for 125.
		/// </summary>
		public override void SetStartFilter()
		{
			try
			{
				if (!string.IsNullOrEmpty(ParamRolMembro))
				{
					PageProvider.MainProvider.DataProvider.StartFilter = this.Dao.PoeColAspas("RolMembro") + " = " + this.Dao.ToSql(ParamRolMembro.ToString(), FieldType.Text, true);
				}
				else
				{
					// "1 = 2" is never true, so the provider returns no rows; the catch below uses
					// the same fragment when building the filter throws, for example when
					// PageProvider is not yet created.
					PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
				}
			}
			catch
			{
				PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
			}
		}
		
		/// <summary>
		/// Called once per provider; only the function lookup with index PK_funcao and the Nucleos
		/// lookup with index PK_Nucleos get key values. Both come from fields that InitializeAlias
		/// sets, so before it runs they still hold their 0L defaults. Any exception, such as a
		/// missing parameter name, is ignored.
		/// </summary>
		public override void SetParametersValues(GeneralDataProvider Provider)
		{
			try
			{
				if ((Provider == PageProvider.AUX_funcaoProvider) && (Provider.IndexName == "PK_funcao"))
				{
					Provider.Parameters["id"].Parameter.SetValue(this.idFuncaoField);
				}
				if ((Provider == PageProvider.AUX_NucleosProvider) && (Provider.IndexName == "PK_Nucleos"))
				{
					Provider.Parameters["idNucleo"].Parameter.SetValue(this.idNucleoField);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes control values into an existing item only on a postback outside View state;
		/// InitializeAlias runs in every case, so the alias fields always reflect the item whether
		/// or not it was updated.
		/// </summary>
		public override void UpdateItemFromControl(GeneralDataProviderItem Item)
		{
			if (PageState != FormStateEnum.View && this.IsPostBack)
			{
				// The photo value is whatever file name GMultiMedia2 left in session under its
				// handler name plus "FileName"; an empty string is stored when no upload is
				// pending.
				Item.SetFieldValue(Item["foto"], this.Session[this.GMultiMedia2.SessionHandlerObjectName + "FileName"] == null ? "" : this.Session[this.GMultiMedia2.SessionHandlerObjectName + "FileName"]);
				Item.SetFieldValue(Item["Nome"], this.RadTextBox5.Text, false);
				// Dates are sent as text. Nascimento and DtApresentacaoCrianca use four-digit
				// years, while Conversao and Batismo use "dd/MM/yy" to match their "99/99/99"
				// masks. In a custom format the "/" becomes the current culture's date separator,
				// so 5 March 2001 becomes "05/03/2001" here under a culture that uses "/".
				if (this.DatePicker1.SelectedDate.HasValue)
					Item.SetFieldValue(Item["Nascimento"], this.DatePicker1.SelectedDate.Value.ToString("dd/MM/yyyy"));
				else
					Item.SetFieldValue(Item["Nascimento"], DBNull.Value);
				Item.SetFieldValue(Item["Sexo"], this.ComboBox3.SelectedValue);
				Item.SetFieldValue(Item["TelCelular"], this.RadTextBox11.Text, false);
				Item.SetFieldValue(Item["TelFixo"], this.RadTextBox12.Text, false);
				Item.SetFieldValue(Item["CPF"], this.RadTextBox25.Text, false);
				Item.SetFieldValue(Item["RG"], this.RadTextBox14.Text, false);
				Item.SetFieldValue(Item["Naturalidade"], this.RadTextBox15.Text, false);
				Item.SetFieldValue(Item["EstadoCivil"], this.ComboBox4.SelectedValue);
				Item.SetFieldValue(Item["Email"], this.RadTextBox33.Text, false);
				Item.SetFieldValue(Item["FormacaoAcademica"], this.RadTextBox23.Text, false);
				Item.SetFieldValue(Item["Profissao"], this.RadTextBox24.Text, false);
				Item.SetFieldValue(Item["CEP"], this.RadTextBox27.Text, false);
				Item.SetFieldValue(Item["Logradouro"], this.RadTextLogradouro.Text, false);
				Item.SetFieldValue(Item["Numero"], this.RadTextBox16.Text, false);
				Item.SetFieldValue(Item["Bairro"], this.RadTextBairro.Text, false);
				Item.SetFieldValue(Item["Localidade"], this.RadTextCidade.Text, false);
				Item.SetFieldValue(Item["UF"], this.RadTextUF.Text, false);
				Item.SetFieldValue(Item["Complemento"], this.RadTextComplemento.Text, false);
				Item.SetFieldValue(Item["Pai"], this.RadTextBox7.Text, false);
				Item.SetFieldValue(Item["Mae"], this.RadTextBox8.Text, false);
				// Two-digit year: 5 March 2001 is stored as "05/03/01", and DefinePageContent
				// reads it back with the same pattern.
				if (this.DatePicker2.SelectedDate.HasValue)
					Item.SetFieldValue(Item["Conversao"], this.DatePicker2.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["Conversao"], DBNull.Value);
				if (this.DatePicker3.SelectedDate.HasValue)
					Item.SetFieldValue(Item["Batismo"], this.DatePicker3.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["Batismo"], DBNull.Value);
				if (this.DatePicker4.SelectedDate.HasValue)
					Item.SetFieldValue(Item["DtApresentacaoCrianca"], this.DatePicker4.SelectedDate.Value.ToString("dd/MM/yyyy"));
				else
					Item.SetFieldValue(Item["DtApresentacaoCrianca"], DBNull.Value);
				// The four hierarchy boxes are written from their text, which ShowFormulas fills
				// from the Param values and DefineMask formats as "999.999.999".
				Item.SetFieldValue(Item["Situacao"], this.ComboBox7.SelectedValue);
				Item.SetFieldValue(Item["Distrito"], this.RadTextBox32.Text, false);
				Item.SetFieldValue(Item["Coordenacao"], this.RadTextBox29.Text, false);
				Item.SetFieldValue(Item["Supervisao"], this.RadTextBox30.Text, false);
				Item.SetFieldValue(Item["Celula"], this.RadTextBox31.Text, false);
				Item.SetFieldValue(Item["idFuncao"], this.ComboBox8.SelectedValue);
				Item.SetFieldValue(Item["GrauMinisterial"], this.ComboBox9.SelectedValue);
				// idNucleo and CC_ID pass true as the third argument, unlike the other combo
				// fields; keep this distinction if these lines are copied.
				Item.SetFieldValue(Item["idNucleo"], this.ComboBox10.SelectedValue, true);
				Item.SetFieldValue(Item["CC_ID"], this.ComboBox1.SelectedValue, true);
			}
			
			InitializeAlias(Item);
		}

		/// <summary>
		/// Builds a new item and fills it with the same mapping as UpdateItemFromControl, but
		/// without the postback check. A field added to the form therefore has to be mapped in both
		/// methods, and also in DefinePageContent, ClearFields and InitializeAlias.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);
			
			if (PageState != FormStateEnum.View)
			{
				Item.SetFieldValue(Item["foto"], this.Session[this.GMultiMedia2.SessionHandlerObjectName + "FileName"] == null ? "" : this.Session[this.GMultiMedia2.SessionHandlerObjectName + "FileName"]);
				Item.SetFieldValue(Item["Nome"], this.RadTextBox5.Text, false);
				if (this.DatePicker1.SelectedDate.HasValue)
					Item.SetFieldValue(Item["Nascimento"], this.DatePicker1.SelectedDate.Value.ToString("dd/MM/yyyy"));
				else
					Item.SetFieldValue(Item["Nascimento"], DBNull.Value);
				Item.SetFieldValue(Item["Sexo"], this.ComboBox3.SelectedValue);
				Item.SetFieldValue(Item["TelCelular"], this.RadTextBox11.Text, false);
				Item.SetFieldValue(Item["TelFixo"], this.RadTextBox12.Text, false);
				Item.SetFieldValue(Item["CPF"], this.RadTextBox25.Text, false);
				Item.SetFieldValue(Item["RG"], this.RadTextBox14.Text, false);
				Item.SetFieldValue(Item["Naturalidade"], this.RadTextBox15.Text, false);
				Item.SetFieldValue(Item["EstadoCivil"], this.ComboBox4.SelectedValue);
				Item.SetFieldValue(Item["Email"], this.RadTextBox33.Text, false);
				Item.SetFieldValue(Item["FormacaoAcademica"], this.RadTextBox23.Text, false);
				Item.SetFieldValue(Item["Profissao"], this.RadTextBox24.Text, false);
				Item.SetFieldValue(Item["CEP"], this.RadTextBox27.Text, false);
				Item.SetFieldValue(Item["Logradouro"], this.RadTextLogradouro.Text, false);
				Item.SetFieldValue(Item["Numero"], this.RadTextBox16.Text, false);
				Item.SetFieldValue(Item["Bairro"], this.RadTextBairro.Text, false);
				Item.SetFieldValue(Item["Localidade"], this.RadTextCidade.Text, false);
				Item.SetFieldValue(Item["UF"], this.RadTextUF.Text, false);
				Item.SetFieldValue(Item["Complemento"], this.RadTextComplemento.Text, false);
				Item.SetFieldValue(Item["Pai"], this.RadTextBox7.Text, false);
				Item.SetFieldValue(Item["Mae"], this.RadTextBox8.Text, false);
				if (this.DatePicker2.SelectedDate.HasValue)
					Item.SetFieldValue(Item["Conversao"], this.DatePicker2.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["Conversao"], DBNull.Value);
				if (this.DatePicker3.SelectedDate.HasValue)
					Item.SetFieldValue(Item["Batismo"], this.DatePicker3.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["Batismo"], DBNull.Value);
				if (this.DatePicker4.SelectedDate.HasValue)
					Item.SetFieldValue(Item["DtApresentacaoCrianca"], this.DatePicker4.SelectedDate.Value.ToString("dd/MM/yyyy"));
				else
					Item.SetFieldValue(Item["DtApresentacaoCrianca"], DBNull.Value);
				Item.SetFieldValue(Item["Situacao"], this.ComboBox7.SelectedValue);
				Item.SetFieldValue(Item["Distrito"], this.RadTextBox32.Text, false);
				Item.SetFieldValue(Item["Coordenacao"], this.RadTextBox29.Text, false);
				Item.SetFieldValue(Item["Supervisao"], this.RadTextBox30.Text, false);
				Item.SetFieldValue(Item["Celula"], this.RadTextBox31.Text, false);
				Item.SetFieldValue(Item["idFuncao"], this.ComboBox8.SelectedValue);
				Item.SetFieldValue(Item["GrauMinisterial"], this.ComboBox9.SelectedValue);
				Item.SetFieldValue(Item["idNucleo"], this.ComboBox10.SelectedValue, true);
				Item.SetFieldValue(Item["CC_ID"], this.ComboBox1.SelectedValue, true);
			}
			else
			{
				// In View state the controls are ignored and the stored row at PageNumber, counted
				// as an absolute position, is loaded instead; that item may be null, which the
				// check below allows for.
				Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Absolut);
			}
			
			if (EnableValidation)
			{
				// Alias values are rebuilt from this item first, so AliasVariables describes the
				// item being validated, not a row shown earlier.
				this.InitializeAlias(Item);
				if (PageState == FormStateEnum.Delete)
				{
					// Auxiliary tables are filled only when deleting, right before validation.
					FillAuxiliarTables();
				}
				PageProvider.Validate(Item);
			}
			
			// Item errors are added to the page's error list even when validation is turned off,
			// as long as an item exists.
			if (Item != null)
				PageErrors.Add(Item.Errors);
			
			return Item;
		}
		
		/// <summary>
		/// Each mask comes with a maximum length equal to its formatted width: "999.999.999" is 11
		/// characters, CPF "999.999.999-99" is 14, CEP "99.999-999" is 10, and the date masks
		/// "99/99/9999" and "99/99/99" are 10 and 8, the lengths of dd/MM/yyyy and dd/MM/yy. The
		/// final true is passed only for the numeric "999.999.999" boxes.
		/// </summary>
		public override void DefineMask()
		{
			Mask.SetMask(this.RadTextBox4, "999.999.999", 11, true);
			Mask.SetMask(this.DatePicker1.DateInput, "99/99/9999", 10, false);
			Mask.SetMask(this.RadTextBox11, "@!", 25, false);
			Mask.SetMask(this.RadTextBox12, "@!", 25, false);
			Mask.SetMask(this.RadTextBox25, "999.999.999-99", 14, false);
			Mask.SetMask(this.RadTextBox14, "@!", 25, false);
			Mask.SetMask(this.RadTextBox15, "@!", 255, false);
			Mask.SetMask(this.RadTextBox23, "@!", 255, false);
			Mask.SetMask(this.RadTextBox24, "@!", 255, false);
			Mask.SetMask(this.RadTextBox27, "99.999-999", 10, false);
			Mask.SetMask(this.RadTextLogradouro, "@!", 255, false);
			Mask.SetMask(this.RadTextBox16, "999.999.999", 11, true);
			Mask.SetMask(this.RadTextBairro, "@!", 255, false);
			Mask.SetMask(this.RadTextCidade, "@!", 255, false);
			Mask.SetMask(this.RadTextUF, "@!", 25, false);
			Mask.SetMask(this.RadTextComplemento, "@!", 255, false);
			Mask.SetMask(this.RadTextBox7, "@!", 255, false);
			Mask.SetMask(this.RadTextBox8, "@!", 255, false);
			Mask.SetMask(this.DatePicker2.DateInput, "99/99/99", 8, false);
			Mask.SetMask(this.DatePicker3.DateInput, "99/99/99", 8, false);
			Mask.SetMask(this.DatePicker4.DateInput, "99/99/9999", 10, false);
			Mask.SetMask(this.RadTextBox32, "999.999.999", 11, true);
			Mask.SetMask(this.RadTextBox29, "999.999.999", 11, true);
			Mask.SetMask(this.RadTextBox30, "999.999.999", 11, true);
			Mask.SetMask(this.RadTextBox31, "999.999.999", 11, true);
		}
		
		/// <summary>
		/// Makes Enter move focus to the next control for the listed text boxes and combos; the
		/// date pickers and the other text boxes are not in this list.
		/// </summary>
		public override void DefineStartScripts()
		{
			Utility.SetControlTabOnEnter(this.RadTextBox5);
			Utility.SetControlTabOnEnter(this.ComboBox3);
			Utility.SetControlTabOnEnter(this.ComboBox4);
			Utility.SetControlTabOnEnter(this.RadTextBox33);
			Utility.SetControlTabOnEnter(this.RadTextBox22);
			Utility.SetControlTabOnEnter(this.ComboBox7);
			Utility.SetControlTabOnEnter(this.ComboBox8);
			Utility.SetControlTabOnEnter(this.ComboBox9);
			Utility.SetControlTabOnEnter(this.ComboBox10);
			Utility.SetControlTabOnEnter(this.ComboBox1);
			Utility.SetControlTabOnEnter(this.RadTextBox34);
		}

		/// <summary>
		/// Adds EnableEdit="True" to each editable control. RadTextBox4 and the Distrito,
		/// Coordenacao, Supervisao and Celula boxes are not in the list, so this method never tags
		/// them.
		/// </summary>
		public override void DisableEnableContros(bool Action)
		{
			this.GMultiMedia2.Attributes.Add("EnableEdit", "True");
			this.RadTextBox5.Attributes.Add("EnableEdit", "True");
			this.DatePicker1.Attributes.Add("EnableEdit", "True");
			this.ComboBox3.Attributes.Add("EnableEdit", "True");
			this.RadTextBox11.Attributes.Add("EnableEdit", "True");
			this.RadTextBox12.Attributes.Add("EnableEdit", "True");
			this.RadTextBox25.Attributes.Add("EnableEdit", "True");
			this.RadTextBox14.Attributes.Add("EnableEdit", "True");
			this.RadTextBox15.Attributes.Add("EnableEdit", "True");
			this.ComboBox4.Attributes.Add("EnableEdit", "True");
			this.RadTextBox33.Attributes.Add("EnableEdit", "True");
			this.RadTextBox23.Attributes.Add("EnableEdit", "True");
			this.RadTextBox24.Attributes.Add("EnableEdit", "True");
			this.RadTextBox27.Attributes.Add("EnableEdit", "True");
			this.RadTextLogradouro.Attributes.Add("EnableEdit", "True");
			this.RadTextBox16.Attributes.Add("EnableEdit", "True");
			this.RadTextBairro.Attributes.Add("EnableEdit", "True");
			this.RadTextCidade.Attributes.Add("EnableEdit", "True");
			this.RadTextUF.Attributes.Add("EnableEdit", "True");
			this.RadTextComplemento.Attributes.Add("EnableEdit", "True");
			this.RadTextBox7.Attributes.Add("EnableEdit", "True");
			this.RadTextBox8.Attributes.Add("EnableEdit", "True");
			this.DatePicker2.Attributes.Add("EnableEdit", "True");
			this.DatePicker3.Attributes.Add("EnableEdit", "True");
			this.DatePicker4.Attributes.Add("EnableEdit", "True");
			this.ComboBox7.Attributes.Add("EnableEdit", "True");
			this.ComboBox8.Attributes.Add("EnableEdit", "True");
			this.ComboBox9.Attributes.Add("EnableEdit", "True");
			this.ComboBox10.Attributes.Add("EnableEdit", "True");
			this.ComboBox1.Attributes.Add("EnableEdit", "True");
		}
		
		/// <summary>
		/// RadTextBox4, which shows RolMembro, is cleared on every call; the other fields are
		/// cleared only when ShouldClearFields is true.
		/// </summary>
		public override void ClearFields(bool ShouldClearFields)
		{
			this.RadTextBox4.Text = "";
			if (ShouldClearFields)
			{
				// Resets the photo handler for this form's media key to no content, so a photo
				// from the previous row does not stay in the preview.
				MediaHandlerHelper.PrepareMediaHandler(null, "foto34963", true, false);
				this.RadTextBox5.Text = "";
				this.DatePicker1.SelectedDate = null;
				// Combos get both SelectedIndex -1 and empty Text, so no typed text is left
				// showing after the selection is removed.
				this.ComboBox3.SelectedIndex = -1;
				this.ComboBox3.Text = "";
				this.RadTextBox11.Text = "";
				this.RadTextBox12.Text = "";
				this.RadTextBox25.Text = "";
				this.RadTextBox14.Text = "";
				this.RadTextBox15.Text = "";
				this.ComboBox4.SelectedIndex = -1;
				this.ComboBox4.Text = "";
				this.RadTextBox33.Text = "";
				this.RadTextBox23.Text = "";
				this.RadTextBox24.Text = "";
				this.RadTextBox27.Text = "";
				this.RadTextLogradouro.Text = "";
				this.RadTextBox16.Text = "";
				this.RadTextBairro.Text = "";
				this.RadTextCidade.Text = "";
				this.RadTextUF.Text = "";
				this.RadTextComplemento.Text = "";
				this.RadTextBox7.Text = "";
				this.RadTextBox8.Text = "";
				this.DatePicker2.SelectedDate = null;
				this.DatePicker3.SelectedDate = null;
				this.DatePicker4.SelectedDate = null;
				this.ComboBox7.SelectedIndex = -1;
				this.ComboBox7.Text = "";
				this.RadTextBox32.Text = "";
				this.RadTextBox29.Text = "";
				this.RadTextBox30.Text = "";
				this.RadTextBox31.Text = "";
				this.ComboBox8.SelectedIndex = -1;
				this.ComboBox8.Text = "";
				this.ComboBox9.SelectedIndex = -1;
				this.ComboBox9.Text = "";
				this.ComboBox10.SelectedIndex = -1;
				this.ComboBox10.Text = "";
				this.ComboBox1.SelectedIndex = -1;
				this.ComboBox1.Text = "";
			}
			
			// PageInsert is always true here, so this always ends in DisableEnableContros(true).
			if (PageInsert == false && PageState == FormStateEnum.View)
				DisableEnableContros(false);
			else
				DisableEnableContros(true);
		}

		/// <summary>
		/// Only the four date pickers start blank; other controls keep whatever they already hold.
		/// </summary>
		public override void ShowInitialValues()
		{
			this.DatePicker1.SelectedDate = null;
			this.DatePicker2.SelectedDate = null;
			this.DatePicker3.SelectedDate = null;
			this.DatePicker4.SelectedDate = null;
		}
		
		/// <summary>
		/// The uploaded photo is written only when the database commit goes ahead, and
		/// OnRollbacking removes it, so the stored file follows the outcome of the save.
		/// </summary>
		public override void OnCommiting()
		{
			this.GMultiMedia2.SaveFile();
		}
		
		public override void OnRollbacking()
		{
			this.GMultiMedia2.DeleteFile();
		}
		
		public override void PageEdit()
		{
			base.PageEdit();
		}
		
		/// <summary>
		/// Replaces "&lt;" and "&gt;" in each label's text with HTML entities so any literal angle
		/// brackets show as text instead of being read as markup.
		/// </summary>
		public override void ShowFormulas()
		{
			Label35.Text = Label35.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label40.Text = Label40.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label41.Text = Label41.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label42.Text = Label42.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label52.Text = Label52.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label53.Text = Label53.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label46.Text = Label46.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label47.Text = Label47.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label48.Text = Label48.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label49.Text = Label49.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label50.Text = Label50.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label51.Text = Label51.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label79.Text = Label79.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label60.Text = Label60.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label61.Text = Label61.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label55.Text = Label55.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label63.Text = Label63.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label54.Text = Label54.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label67.Text = Label67.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label57.Text = Label57.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label56.Text = Label56.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label58.Text = Label58.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label59.Text = Label59.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label68.Text = Label68.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label43.Text = Label43.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label62.Text = Label62.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label71.Text = Label71.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label80.Text = Label80.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label64.Text = Label64.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label72.Text = Label72.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			// The four hierarchy boxes take their text from the resolved Param values rather than
			// from a stored row. int.Parse accepts "0" or "1234"; a non-numeric value such as
			// "abc" throws FormatException and the box is left empty.
			try
			{
				this.RadTextBox32.Text = Mask.ApplyMask(int.Parse(Paramdistrito).ToString(), "999.999.999", "NUMBER");
			}
			catch
			{
				this.RadTextBox32.Text = "";
			}
			// Strips the current culture's text for double.NaN in case the mask call produced it,
			// leaving an empty box.
			this.RadTextBox32.Text = this.RadTextBox32.Text.Replace(double.NaN.ToString(), "");
			Label73.Text = Label73.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			try
			{
				// Same parse, mask and clear-on-failure steps as for Paramdistrito, applied to
				// ParamCoordenacao.
				this.RadTextBox29.Text = Mask.ApplyMask(int.Parse(ParamCoordenacao).ToString(), "999.999.999", "NUMBER");
			}
			catch
			{
				this.RadTextBox29.Text = "";
			}
			this.RadTextBox29.Text = this.RadTextBox29.Text.Replace(double.NaN.ToString(), "");
			Label74.Text = Label74.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			try
			{
				// Same steps, applied to ParamSupervisao.
				this.RadTextBox30.Text = Mask.ApplyMask(int.Parse(ParamSupervisao).ToString(), "999.999.999", "NUMBER");
			}
			catch
			{
				this.RadTextBox30.Text = "";
			}
			this.RadTextBox30.Text = this.RadTextBox30.Text.Replace(double.NaN.ToString(), "");
			Label75.Text = Label75.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			try
			{
				// Same steps, applied to ParamCelula.
				this.RadTextBox31.Text = Mask.ApplyMask(int.Parse(ParamCelula).ToString(), "999.999.999", "NUMBER");
			}
			catch
			{
				this.RadTextBox31.Text = "";
			}
			this.RadTextBox31.Text = this.RadTextBox31.Text.Replace(double.NaN.ToString(), "");
			Label76.Text = Label76.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label77.Text = Label77.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label78.Text = Label78.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label22.Text = Label22.Text.Replace("<", "&lt;").Replace(">", "&gt;");
			Label81.Text = Label81.Text.Replace("<", "&lt;").Replace(">", "&gt;");
		}
		
		/// <summary>
		/// Copies an item into the controls, each field in its own try so a failing field only
		/// blanks its own control. A null Item gives empty text and null dates, and the combos,
		/// which index Item directly, throw and are cleared in their catch blocks.
		/// </summary>
		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			// The media handler is prepared under the same key in both branches, with the
			// control's SaveAsFile and EncryptedFile settings; only the content differs, either
			// the stored photo value or null.
			if (Item != null && Item["foto"].GetValue() != null)
			{
				MediaHandlerHelper.PrepareMediaHandler(Item["foto"].GetValue(), "foto34963", this.GMultiMedia2.SaveAsFile, this.GMultiMedia2.EncryptedFile);
			}
			else
			{
				MediaHandlerHelper.PrepareMediaHandler(null, "foto34963", this.GMultiMedia2.SaveAsFile, this.GMultiMedia2.EncryptedFile);
			}
			try
			{
				this.RadTextBox4.Text = Item != null ? Item["RolMembro"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox4.Text = "";
			}
			try
			{
				this.RadTextBox5.Text = Item != null ? Item["Nome"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox5.Text = "";
			}
			try
			{
				// The stored value is formatted as dd/MM/yyyy and parsed back with
				// Convert.ToDateTime, which uses the current culture; text the culture cannot read
				// throws, and the catch leaves the picker empty.
				this.DatePicker1.SelectedDate = Item != null ? Convert.ToDateTime(Item["Nascimento"].GetFormattedValue("dd/MM/yyyy")) : (DateTime?)null;
			}
			catch
			{
				this.DatePicker1.SelectedDate = null;
			}
			string ComboValue;
			try
			{
				ComboValue = Item["Sexo"].GetFormattedValue();
				// Static-list combos are looked up in the provider's item list; if the lookup or
				// any dereference fails, the catch below clears both SelectedValue and Text.
				RadComboBoxDataItem ComboItem = Utility.FindComboBoxItem(PageProvider.ComboBox3Items, ComboValue);
				this.ComboBox3.Text = ComboItem.Text;
				this.ComboBox3.SelectedValue = ComboItem.Value;
				// "AllowFilter" is the same key the OnItemsRequested handlers look for in the
				// request context before filtering.
				this.ComboBox3.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox3.SelectedValue = "";
				this.ComboBox3.Text = "";
			}
			try
			{
				this.RadTextBox11.Text = Item != null ? Item["TelCelular"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox11.Text = "";
			}
			try
			{
				this.RadTextBox12.Text = Item != null ? Item["TelFixo"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox12.Text = "";
			}
			try
			{
				this.RadTextBox25.Text = Item != null ? Item["CPF"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox25.Text = "";
			}
			try
			{
				this.RadTextBox14.Text = Item != null ? Item["RG"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox14.Text = "";
			}
			try
			{
				this.RadTextBox15.Text = Item != null ? Item["Naturalidade"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox15.Text = "";
			}
			try
			{
				ComboValue = Item["EstadoCivil"].GetFormattedValue();
				RadComboBoxDataItem ComboItem = Utility.FindComboBoxItem(PageProvider.ComboBox4Items, ComboValue);
				this.ComboBox4.Text = ComboItem.Text;
				this.ComboBox4.SelectedValue = ComboItem.Value;
				this.ComboBox4.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox4.SelectedValue = "";
				this.ComboBox4.Text = "";
			}
			try
			{
				this.RadTextBox33.Text = Item != null ? Item["Email"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox33.Text = "";
			}
			try
			{
				this.RadTextBox23.Text = Item != null ? Item["FormacaoAcademica"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox23.Text = "";
			}
			try
			{
				this.RadTextBox24.Text = Item != null ? Item["Profissao"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox24.Text = "";
			}
			try
			{
				this.RadTextBox27.Text = Item != null ? Item["CEP"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox27.Text = "";
			}
			try
			{
				this.RadTextLogradouro.Text = Item != null ? Item["Logradouro"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextLogradouro.Text = "";
			}
			try
			{
				this.RadTextBox16.Text = Item != null ? Item["Numero"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox16.Text = "";
			}
			try
			{
				this.RadTextBairro.Text = Item != null ? Item["Bairro"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBairro.Text = "";
			}
			try
			{
				this.RadTextCidade.Text = Item != null ? Item["Localidade"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextCidade.Text = "";
			}
			try
			{
				this.RadTextUF.Text = Item != null ? Item["UF"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextUF.Text = "";
			}
			try
			{
				this.RadTextComplemento.Text = Item != null ? Item["Complemento"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextComplemento.Text = "";
			}
			try
			{
				this.RadTextBox7.Text = Item != null ? Item["Pai"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox7.Text = "";
			}
			try
			{
				this.RadTextBox8.Text = Item != null ? Item["Mae"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox8.Text = "";
			}
			try
			{
				// Conversao and Batismo are formatted and parsed with two-digit years, so the
				// century comes from the current culture's calendar when the text is parsed.
				this.DatePicker2.SelectedDate = Item != null ? Convert.ToDateTime(Item["Conversao"].GetFormattedValue("dd/MM/yy")) : (DateTime?)null;
			}
			catch
			{
				this.DatePicker2.SelectedDate = null;
			}
			try
			{
				this.DatePicker3.SelectedDate = Item != null ? Convert.ToDateTime(Item["Batismo"].GetFormattedValue("dd/MM/yy")) : (DateTime?)null;
			}
			catch
			{
				this.DatePicker3.SelectedDate = null;
			}
			try
			{
				this.DatePicker4.SelectedDate = Item != null ? Convert.ToDateTime(Item["DtApresentacaoCrianca"].GetFormattedValue("dd/MM/yyyy")) : (DateTime?)null;
			}
			catch
			{
				this.DatePicker4.SelectedDate = null;
			}
			try
			{
				ComboValue = Item["Situacao"].GetFormattedValue();
				RadComboBoxDataItem ComboItem = Utility.FindComboBoxItem(PageProvider.ComboBox7Items, ComboValue);
				this.ComboBox7.Text = ComboItem.Text;
				this.ComboBox7.SelectedValue = ComboItem.Value;
				this.ComboBox7.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox7.SelectedValue = "";
				this.ComboBox7.Text = "";
			}
			try
			{
				// These boxes are filled from the stored row here, while ShowFormulas sets the
				// same four boxes from the Param values.
				this.RadTextBox32.Text = Item != null ? Item["Distrito"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox32.Text = "";
			}
			try
			{
				this.RadTextBox29.Text = Item != null ? Item["Coordenacao"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox29.Text = "";
			}
			try
			{
				this.RadTextBox30.Text = Item != null ? Item["Supervisao"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox30.Text = "";
			}
			try
			{
				this.RadTextBox31.Text = Item != null ? Item["Celula"].GetFormattedValue() : "";
			}
			catch
			{
				this.RadTextBox31.Text = "";
			}
			try
			{
				ComboValue = Item["idFuncao"].GetFormattedValue();
				// Combos 8, 10 and 1 are backed by providers rather than static lists, so their
				// selection goes through SelectComboItem, which looks up a single provider row.
				SelectComboItem(this.ComboBox8, PageProvider.ComboBox8Provider, ComboValue);
				this.ComboBox8.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox8.SelectedValue = "";
				this.ComboBox8.Text = "";
			}
			try
			{
				ComboValue = Item["GrauMinisterial"].GetFormattedValue();
				RadComboBoxDataItem ComboItem = Utility.FindComboBoxItem(PageProvider.ComboBox9Items, ComboValue);
				this.ComboBox9.Text = ComboItem.Text;
				this.ComboBox9.SelectedValue = ComboItem.Value;
				this.ComboBox9.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox9.SelectedValue = "";
				this.ComboBox9.Text = "";
			}
			try
			{
				ComboValue = Item["idNucleo"].GetFormattedValue();
				SelectComboItem(this.ComboBox10, PageProvider.ComboBox10Provider, ComboValue);
				this.ComboBox10.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox10.SelectedValue = "";
				this.ComboBox10.Text = "";
			}
			try
			{
				ComboValue = Item["CC_ID"].GetFormattedValue();
				SelectComboItem(this.ComboBox1, PageProvider.ComboBox1Provider, ComboValue);
				this.ComboBox1.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox1.SelectedValue = "";
				this.ComboBox1.Text = "";
			}
			// Masks are applied after every value has been assigned, so the displayed text uses
			// the formats set up in DefineMask.
			ApplyMasks(this.RadTextBox4);
			ApplyMasks(this.RadTextBox5);
			ApplyMasks(this.DatePicker1);
			ApplyMasks(this.RadTextBox11);
			ApplyMasks(this.RadTextBox12);
			ApplyMasks(this.RadTextBox25);
			ApplyMasks(this.RadTextBox14);
			ApplyMasks(this.RadTextBox15);
			ApplyMasks(this.RadTextBox33);
			ApplyMasks(this.RadTextBox23);
			ApplyMasks(this.RadTextBox24);
			ApplyMasks(this.RadTextBox27);
			ApplyMasks(this.RadTextLogradouro);
			ApplyMasks(this.RadTextBox16);
			ApplyMasks(this.RadTextBairro);
			ApplyMasks(this.RadTextCidade);
			ApplyMasks(this.RadTextUF);
			ApplyMasks(this.RadTextComplemento);
			ApplyMasks(this.RadTextBox22);
			ApplyMasks(this.RadTextBox7);
			ApplyMasks(this.RadTextBox8);
			ApplyMasks(this.DatePicker2);
			ApplyMasks(this.DatePicker3);
			ApplyMasks(this.DatePicker4);
			ApplyMasks(this.RadTextBox32);
			ApplyMasks(this.RadTextBox29);
			ApplyMasks(this.RadTextBox30);
			ApplyMasks(this.RadTextBox31);
			ApplyMasks(this.RadTextBox34);
			InitializePageContent();
			// The base content step runs last, after the controls have been filled.
			base.DefinePageContent(Item);
		}
		
		/// <summary>
		/// Only when the combo has no loaded items and Value is not empty does it fetch the single
		/// matching provider row and show its text and value. In every other case, including items
		/// already present, an empty Value or no matching row, both Text and SelectedValue are set
		/// to null.
		/// </summary>
		private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value)
		{
			if (Combo.Items.Count == 0 && !string.IsNullOrEmpty(Value))
			{
				GeneralDataProviderItem ComboItem = PageProvider.GetComboItem(Provider, Value);
				if (ComboItem != null)
				{
					Combo.Text = PageProvider.GetItemText(Provider, ComboItem);
					Combo.SelectedValue = PageProvider.GetItemValue(Provider, ComboItem).ToString();
					Combo.Attributes.Add("AllowFilter", "False");
					return;
				}
			}
			Combo.Text = null;
			Combo.SelectedValue = null;
		}
		
		/// <summary>
		/// Replaces AliasVariables with a new dictionary on each call; since Add throws on a
		/// duplicate key, reusing the old dictionary would fail on the second call.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();
			
			try
			{
				// Integer fields are parsed from formatted text; if that text is not a plain
				// integer, for example empty or with group separators, int.Parse throws and the
				// field falls back to 0.
				RolMembroField = Item != null ? int.Parse(Item["RolMembro"].GetFormattedValue()) : 0;
			}
			catch
			{
				RolMembroField = 0;
			}
			try
			{
				NomeField = Item != null ? Item["Nome"].GetFormattedValue() : "";
			}
			catch
			{
				NomeField = "";
			}
			try
			{
				// Same format-then-parse as DefinePageContent, so the alias date and the picker
				// date come from the same text.
				NascimentoField = Item != null ? Convert.ToDateTime(Item["Nascimento"].GetFormattedValue("dd/MM/yyyy")) : (DateTime?)null;
			}
			catch
			{
				NascimentoField = null;
			}
			try
			{
				SexoField = Item != null ? Item["Sexo"].GetFormattedValue() : "";
			}
			catch
			{
				SexoField = "";
			}
			try
			{
				TelCelularField = Item != null ? Item["TelCelular"].GetFormattedValue() : "";
			}
			catch
			{
				TelCelularField = "";
			}
			try
			{
				TelFixoField = Item != null ? Item["TelFixo"].GetFormattedValue() : "";
			}
			catch
			{
				TelFixoField = "";
			}
			try
			{
				CPFField = Item != null ? Item["CPF"].GetFormattedValue() : "";
			}
			catch
			{
				CPFField = "";
			}
			try
			{
				RGField = Item != null ? Item["RG"].GetFormattedValue() : "";
			}
			catch
			{
				RGField = "";
			}
			try
			{
				NaturalidadeField = Item != null ? Item["Naturalidade"].GetFormattedValue() : "";
			}
			catch
			{
				NaturalidadeField = "";
			}
			try
			{
				EstadoCivilField = Item != null ? Item["EstadoCivil"].GetFormattedValue() : "";
			}
			catch
			{
				EstadoCivilField = "";
			}
			try
			{
				EmailField = Item != null ? Item["Email"].GetFormattedValue() : "";
			}
			catch
			{
				EmailField = "";
			}
			try
			{
				FormacaoAcademicaField = Item != null ? Item["FormacaoAcademica"].GetFormattedValue() : "";
			}
			catch
			{
				FormacaoAcademicaField = "";
			}
			try
			{
				ProfissaoField = Item != null ? Item["Profissao"].GetFormattedValue() : "";
			}
			catch
			{
				ProfissaoField = "";
			}
			try
			{
				CEPField = Item != null ? Item["CEP"].GetFormattedValue() : "";
			}
			catch
			{
				CEPField = "";
			}
			try
			{
				LogradouroField = Item != null ? Item["Logradouro"].GetFormattedValue() : "";
			}
			catch
			{
				LogradouroField = "";
			}
			try
			{
				NumeroField = Item != null ? int.Parse(Item["Numero"].GetFormattedValue()) : 0;
			}
			catch
			{
				NumeroField = 0;
			}
			try
			{
				BairroField = Item != null ? Item["Bairro"].GetFormattedValue() : "";
			}
			catch
			{
				BairroField = "";
			}
			try
			{
				LocalidadeField = Item != null ? Item["Localidade"].GetFormattedValue() : "";
			}
			catch
			{
				LocalidadeField = "";
			}
			try
			{
				UFField = Item != null ? Item["UF"].GetFormattedValue() : "";
			}
			catch
			{
				UFField = "";
			}
			try
			{
				ComplementoField = Item != null ? Item["Complemento"].GetFormattedValue() : "";
			}
			catch
			{
				ComplementoField = "";
			}
			try
			{
				PaiField = Item != null ? Item["Pai"].GetFormattedValue() : "";
			}
			catch
			{
				PaiField = "";
			}
			try
			{
				MaeField = Item != null ? Item["Mae"].GetFormattedValue() : "";
			}
			catch
			{
				MaeField = "";
			}
			try
			{
				ConversaoField = Item != null ? Convert.ToDateTime(Item["Conversao"].GetFormattedValue("dd/MM/yy")) : (DateTime?)null;
			}
			catch
			{
				ConversaoField = null;
			}
			try
			{
				BatismoField = Item != null ? Convert.ToDateTime(Item["Batismo"].GetFormattedValue("dd/MM/yy")) : (DateTime?)null;
			}
			catch
			{
				BatismoField = null;
			}
			try
			{
				DtApresentacaoCriancaField = Item != null ? Convert.ToDateTime(Item["DtApresentacaoCrianca"].GetFormattedValue("dd/MM/yyyy")) : (DateTime?)null;
			}
			catch
			{
				DtApresentacaoCriancaField = null;
			}
			try
			{
				SituacaoField = Item != null ? Item["Situacao"].GetFormattedValue() : "";
			}
			catch
			{
				SituacaoField = "";
			}
			try
			{
				DistritoField = Item != null ? int.Parse(Item["Distrito"].GetFormattedValue()) : 0;
			}
			catch
			{
				DistritoField = 0;
			}
			try
			{
				CoordenacaoField = Item != null ? int.Parse(Item["Coordenacao"].GetFormattedValue()) : 0;
			}
			catch
			{
				CoordenacaoField = 0;
			}
			try
			{
				SupervisaoField = Item != null ? int.Parse(Item["Supervisao"].GetFormattedValue()) : 0;
			}
			catch
			{
				SupervisaoField = 0;
			}
			try
			{
				CelulaField = Item != null ? int.Parse(Item["Celula"].GetFormattedValue()) : 0;
			}
			catch
			{
				CelulaField = 0;
			}
			try
			{
				// Key fields are parsed as long; SetParametersValues passes idFuncaoField and
				// idNucleoField as lookup keys, so a failed parse here means those lookups use 0.
				idFuncaoField = Item != null ? long.Parse(Item["idFuncao"].GetFormattedValue()) : 0L;
			}
			catch
			{
				idFuncaoField = 0L;
			}
			try
			{
				GrauMinisterialField = Item != null ? Item["GrauMinisterial"].GetFormattedValue() : "";
			}
			catch
			{
				GrauMinisterialField = "";
			}
			try
			{
				idNucleoField = Item != null ? long.Parse(Item["idNucleo"].GetFormattedValue()) : 0L;
			}
			catch
			{
				idNucleoField = 0L;
			}
			try
			{
				CC_IDField = Item != null ? long.Parse(Item["CC_ID"].GetFormattedValue()) : 0L;
			}
			catch
			{
				CC_IDField = 0L;
			}
			try
			{
				// Only this field and the two timestamp fields below name CurrentCulture
				// explicitly; the other parses use the current culture by default, so the result
				// is the same.
				idField = Item != null ? int.Parse(Item["id"].GetFormattedValue(), CultureInfo.CurrentCulture) : 0;
			}
			catch
			{
				idField = 0;
			}
			try
			{
				IgrejaField = Item != null ? Item["Igreja"].GetFormattedValue() : "";
			}
			catch
			{
				IgrejaField = "";
			}
			try
			{
				// fotoField also feeds ImageHelper.PrepareImage in Form1_LoadCompleted, so the
				// preview shows the photo of the last item passed through here.
				fotoField = Item != null ? Item["foto"].GetFormattedValue() : "";
			}
			catch
			{
				fotoField = "";
			}
			try
			{
				DiscipuladorField = Item != null ? Item["Discipulador"].GetFormattedValue() : "";
			}
			catch
			{
				DiscipuladorField = "";
			}
			try
			{
				MOTIVOField = Item != null ? Item["MOTIVO"].GetFormattedValue() : "";
			}
			catch
			{
				MOTIVOField = "";
			}
			try
			{
				CriadoEmField = Item != null ? DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture) : (DateTime?)null;
			}
			catch
			{
				CriadoEmField = null;
			}
			try
			{
				AtualizadoEmField = Item != null ? DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture) : (DateTime?)null;
			}
			catch
			{
				AtualizadoEmField = null;
			}
			try
			{
				AtualizadoPorField = Item != null ? Item["AtualizadoPor"].GetFormattedValue() : "";
			}
			catch
			{
				AtualizadoPorField = "";
			}
			try
			{
				CriadoPorField = Item != null ? Item["CriadoPor"].GetFormattedValue() : "";
			}
			catch
			{
				CriadoPorField = "";
			}
			try
			{
				FuncaoField = Item != null ? Item["Funcao"].GetFormattedValue() : "";
			}
			catch
			{
				FuncaoField = "";
			}
			try
			{
				nomeNucleoField = Item != null ? Item["nomeNucleo"].GetFormattedValue() : "";
			}
			catch
			{
				nomeNucleoField = "";
			}
			try
			{
				senhaField = Item != null ? Item["senha"].GetFormattedValue() : "";
			}
			catch
			{
				senhaField = "";
			}
			try
			{
				conjugeField = Item != null ? Item["conjuge"].GetFormattedValue() : "";
			}
			catch
			{
				conjugeField = "";
			}
			try
			{
				ObsMembroField = Item != null ? Item["ObsMembro"].GetFormattedValue() : "";
			}
			catch
			{
				ObsMembroField = "";
			}
			
			// The keys are the field names as written, and each is added once per call; a renamed
			// field must also be renamed here for consumers looking it up by key.
			PageProvider.AliasVariables.Add("RolMembroField", RolMembroField);
			PageProvider.AliasVariables.Add("NomeField", NomeField);
			PageProvider.AliasVariables.Add("NascimentoField", NascimentoField);
			PageProvider.AliasVariables.Add("SexoField", SexoField);
			PageProvider.AliasVariables.Add("TelCelularField", TelCelularField);
			PageProvider.AliasVariables.Add("TelFixoField", TelFixoField);
			PageProvider.AliasVariables.Add("CPFField", CPFField);
			PageProvider.AliasVariables.Add("RGField", RGField);
			PageProvider.AliasVariables.Add("NaturalidadeField", NaturalidadeField);
			PageProvider.AliasVariables.Add("EstadoCivilField", EstadoCivilField);
			PageProvider.AliasVariables.Add("EmailField", EmailField);
			PageProvider.AliasVariables.Add("FormacaoAcademicaField", FormacaoAcademicaField);
			PageProvider.AliasVariables.Add("ProfissaoField", ProfissaoField);
			PageProvider.AliasVariables.Add("CEPField", CEPField);
			PageProvider.AliasVariables.Add("LogradouroField", LogradouroField);
			PageProvider.AliasVariables.Add("NumeroField", NumeroField);
			PageProvider.AliasVariables.Add("BairroField", BairroField);
			PageProvider.AliasVariables.Add("LocalidadeField", LocalidadeField);
			PageProvider.AliasVariables.Add("UFField", UFField);
			PageProvider.AliasVariables.Add("ComplementoField", ComplementoField);
			PageProvider.AliasVariables.Add("PaiField", PaiField);
			PageProvider.AliasVariables.Add("MaeField", MaeField);
			PageProvider.AliasVariables.Add("ConversaoField", ConversaoField);
			PageProvider.AliasVariables.Add("BatismoField", BatismoField);
			PageProvider.AliasVariables.Add("DtApresentacaoCriancaField", DtApresentacaoCriancaField);
			PageProvider.AliasVariables.Add("SituacaoField", SituacaoField);
			PageProvider.AliasVariables.Add("DistritoField", DistritoField);
			PageProvider.AliasVariables.Add("CoordenacaoField", CoordenacaoField);
			PageProvider.AliasVariables.Add("SupervisaoField", SupervisaoField);
			PageProvider.AliasVariables.Add("CelulaField", CelulaField);
			PageProvider.AliasVariables.Add("idFuncaoField", idFuncaoField);
			PageProvider.AliasVariables.Add("GrauMinisterialField", GrauMinisterialField);
			PageProvider.AliasVariables.Add("idNucleoField", idNucleoField);
			PageProvider.AliasVariables.Add("CC_IDField", CC_IDField);
			PageProvider.AliasVariables.Add("idField", idField);
			PageProvider.AliasVariables.Add("IgrejaField", IgrejaField);
			PageProvider.AliasVariables.Add("fotoField", fotoField);
			PageProvider.AliasVariables.Add("DiscipuladorField", DiscipuladorField);
			PageProvider.AliasVariables.Add("MOTIVOField", MOTIVOField);
			PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
			PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
			PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
			PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
			PageProvider.AliasVariables.Add("FuncaoField", FuncaoField);
			PageProvider.AliasVariables.Add("nomeNucleoField", nomeNucleoField);
			PageProvider.AliasVariables.Add("senhaField", senhaField);
			PageProvider.AliasVariables.Add("conjugeField", conjugeField);
			PageProvider.AliasVariables.Add("ObsMembroField", ObsMembroField);
			// The five resolved Param values and the page itself, under "BasePage", are published
			// alongside the item fields.
			PageProvider.AliasVariables.Add("ParamRolMembro", ParamRolMembro);
			PageProvider.AliasVariables.Add("ParamCelula", ParamCelula);
			PageProvider.AliasVariables.Add("Paramdistrito", Paramdistrito);
			PageProvider.AliasVariables.Add("ParamCoordenacao", ParamCoordenacao);
			PageProvider.AliasVariables.Add("ParamSupervisao", ParamSupervisao);
			PageProvider.AliasVariables.Add("BasePage", this);
		}
		
		/// <summary>
		/// Public field mirrors of the current item, reset only by InitializeAlias; the save
		/// handler reads RolMembroField and EmailField, and SetParametersValues reads idFuncaoField
		/// and idNucleoField.
		/// </summary>
		public int RolMembroField = 0;
		public string NomeField = "";
		public string SexoField = "";
		public string TelCelularField = "";
		public string TelFixoField = "";
		public string CPFField = "";
		public string RGField = "";
		public string NaturalidadeField = "";
		public string EstadoCivilField = "";
		public string EmailField = "";
		public string FormacaoAcademicaField = "";
		public string ProfissaoField = "";
		public string CEPField = "";
		public string LogradouroField = "";
		public int NumeroField = 0;
		public string BairroField = "";
		public string LocalidadeField = "";
		public string UFField = "";
		public string ComplementoField = "";
		public string PaiField = "";
		public string MaeField = "";
		public string SituacaoField = "";
		public int DistritoField = 0;
		public int CoordenacaoField = 0;
		public int SupervisaoField = 0;
		public int CelulaField = 0;
		public long idFuncaoField = 0L;
		public string GrauMinisterialField = "";
		public long idNucleoField = 0L;
		public long CC_IDField = 0L;
		public int idField = 0;
		public string IgrejaField = "";
		public string fotoField = "";
		public string DiscipuladorField = "";
		public string MOTIVOField = "";
		public Nullable<DateTime> CriadoEmField = null;
		public Nullable<DateTime> AtualizadoEmField = null;
		public string AtualizadoPorField = "";
		public string CriadoPorField = "";
		public string FuncaoField = "";
		public string nomeNucleoField = "";
		public string senhaField = "";
		public string conjugeField = "";
		public string ObsMembroField = "";
		/// <summary>
		/// Replaced in OnInit on every request, so these initial empty strings only last until
		/// then.
		/// </summary>
		public string ParamRolMembro = "";
		public string ParamCelula = "";
		public string Paramdistrito = "";
		public string ParamCoordenacao = "";
		public string ParamSupervisao = "";
		
	#endregion 
		
	#region " Web Form Designer Generated Code "
		
		protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
		protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
		protected System.Web.UI.ScriptManager MainScriptManager;
		protected Telerik.Web.UI.RadLabel Label35;
		protected Telerik.Web.UI.RadButton Button21;
		protected Telerik.Web.UI.RadButton Button27;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
		protected Telerik.Web.UI.RadButton Button25;
		protected Telerik.Web.UI.RadButton Button26;
		protected Telerik.Web.UI.RadButton Button28;
		protected Telerik.Web.UI.RadLabel Label40;
		/// <summary>
		/// Image control that Form1_LoadCompleted fills through ImageHelper using the "foto34963"
		/// key and fotoField.
		/// </summary>
		protected System.Web.UI.WebControls.Image imgFoto;
		/// <summary>
		/// Upload control whose session handler name forms the session key that holds the pending
		/// file name, and whose SaveFile and DeleteFile run on commit and rollback.
		/// </summary>
		protected GMultiMedia GMultiMedia2;
		protected Telerik.Web.UI.RadLabel Label41;
		protected Telerik.Web.UI.RadTextBox RadTextBox4;
		protected Telerik.Web.UI.RadLabel Label42;
		protected Telerik.Web.UI.RadTextBox RadTextBox5;
		protected Telerik.Web.UI.RadLabel Label52;
		protected Telerik.Web.UI.RadDatePicker DatePicker1;
		protected Telerik.Web.UI.RadLabel Label53;
		protected Telerik.Web.UI.RadComboBox ComboBox3;
		protected Telerik.Web.UI.RadLabel Label46;
		protected Telerik.Web.UI.RadTextBox RadTextBox11;
		protected Telerik.Web.UI.RadLabel Label47;
		protected Telerik.Web.UI.RadTextBox RadTextBox12;
		protected Telerik.Web.UI.RadLabel Label48;
		protected Telerik.Web.UI.RadTextBox RadTextBox25;
		protected Telerik.Web.UI.RadLabel Label49;
		protected Telerik.Web.UI.RadTextBox RadTextBox14;
		protected Telerik.Web.UI.RadLabel Label50;
		protected Telerik.Web.UI.RadTextBox RadTextBox15;
		protected Telerik.Web.UI.RadLabel Label51;
		protected Telerik.Web.UI.RadComboBox ComboBox4;
		protected Telerik.Web.UI.RadLabel Label79;
		protected Telerik.Web.UI.RadTextBox RadTextBox33;
		protected Telerik.Web.UI.RadLabel Label60;
		protected Telerik.Web.UI.RadTextBox RadTextBox23;
		protected Telerik.Web.UI.RadLabel Label61;
		protected Telerik.Web.UI.RadTextBox RadTextBox24;
		protected Telerik.Web.UI.RadLabel Label55;
		protected Telerik.Web.UI.RadTextBox RadTextBox27;
		protected Telerik.Web.UI.RadLabel Label63;
		protected Telerik.Web.UI.RadTextBox RadTextLogradouro;
		protected Telerik.Web.UI.RadLabel Label54;
		protected Telerik.Web.UI.RadTextBox RadTextBox16;
		protected Telerik.Web.UI.RadLabel Label67;
		protected Telerik.Web.UI.RadTextBox RadTextBairro;
		protected Telerik.Web.UI.RadLabel Label57;
		protected Telerik.Web.UI.RadTextBox RadTextCidade;
		protected Telerik.Web.UI.RadLabel Label56;
		protected Telerik.Web.UI.RadTextBox RadTextUF;
		protected Telerik.Web.UI.RadLabel Label58;
		protected Telerik.Web.UI.RadTextBox RadTextComplemento;
		protected Telerik.Web.UI.RadLabel Label59;
		protected Telerik.Web.UI.RadTextBox RadTextBox22;
		protected Telerik.Web.UI.RadLabel Label68;
		protected Telerik.Web.UI.RadTextBox RadTextBox7;
		protected Telerik.Web.UI.RadLabel Label43;
		protected Telerik.Web.UI.RadTextBox RadTextBox8;
		protected Telerik.Web.UI.RadLabel Label62;
		protected Telerik.Web.UI.RadDatePicker DatePicker2;
		protected Telerik.Web.UI.RadLabel Label71;
		protected Telerik.Web.UI.RadDatePicker DatePicker3;
		protected Telerik.Web.UI.RadLabel Label80;
		protected Telerik.Web.UI.RadDatePicker DatePicker4;
		protected Telerik.Web.UI.RadLabel Label64;
		protected Telerik.Web.UI.RadComboBox ComboBox7;
		protected Telerik.Web.UI.RadLabel Label72;
		protected Telerik.Web.UI.RadTextBox RadTextBox32;
		protected Telerik.Web.UI.RadLabel Label73;
		protected Telerik.Web.UI.RadTextBox RadTextBox29;
		protected Telerik.Web.UI.RadLabel Label74;
		protected Telerik.Web.UI.RadTextBox RadTextBox30;
		protected Telerik.Web.UI.RadLabel Label75;
		protected Telerik.Web.UI.RadTextBox RadTextBox31;
		protected Telerik.Web.UI.RadLabel Label76;
		protected Telerik.Web.UI.RadComboBox ComboBox8;
		protected Telerik.Web.UI.RadLabel Label77;
		protected Telerik.Web.UI.RadComboBox ComboBox9;
		protected Telerik.Web.UI.RadLabel Label78;
		protected Telerik.Web.UI.RadComboBox ComboBox10;
		protected Telerik.Web.UI.RadLabel Label22;
		protected Telerik.Web.UI.RadComboBox ComboBox1;
		protected Telerik.Web.UI.RadLabel Label81;
		protected Telerik.Web.UI.RadTextBox RadTextBox34;
		protected Telerik.Web.UI.RadButton Button19;
		protected Telerik.Web.UI.RadButton Button18;
		protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		/// <summary>
		/// Assigned to AjaxPanel in OnInit; the scripts queued from then on travel with this
		/// panel's AJAX responses.
		/// </summary>
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;
		
		/// <summary>
		/// Casts the context profile to DefaultProfile; the cast throws InvalidCastException if the
		/// configured profile is of another type.
		/// </summary>
		protected new System.Web.Profile.DefaultProfile Profile
		{
			get
			{
				return (System.Web.Profile.DefaultProfile)base.Context.Profile;
			}
		}
		
		/// <summary>
		/// Same kind of cast for the application instance, which must be ASP.global_asax.
		/// </summary>
		protected new ASP.global_asax ApplicationInstance
		{
			get
			{
				return (ASP.global_asax)base.Context.ApplicationInstance;
			}
		}
	#endregion
		
		#region " Event Handlers "

		
		#region " Controller Events "
		
		/// <summary>
		/// Runs after a successful save with two independent try blocks, so the client alert is
		/// still queued when the email process fails. The process gets RolMembroField and
		/// EmailField from the most recent InitializeAlias call, not from the Item argument.
		/// </summary>
		protected void ___Form1_OnSaveSucceeded(GeneralDataProviderItem Item)
		{
			// Call Process on Success reasourse. -- LD_id_003
			try
			{
				Processo_Atualizar_EmailProcessProvider ___Form1_Processo_Atualizar_Email_Process = new Processo_Atualizar_EmailProcessProvider(this);
				___Form1_Processo_Atualizar_Email_Process.AliasVariables = new Dictionary<string, object>();
				___Form1_Processo_Atualizar_Email_Process.AliasVariables.Clear();
				// The value is passed as the int RolMembroField under the key "ParamRolMembro",
				// not the string Param field that shares that name.
				___Form1_Processo_Atualizar_Email_Process.AliasVariables.Add("ParamRolMembro", RolMembroField);
				___Form1_Processo_Atualizar_Email_Process.AliasVariables.Add("ParamEmail", EmailField);
				___Form1_Processo_Atualizar_Email_Process.ExecutePreDefinedProcess();
			}
			catch (Exception error)
			{
				// Process failures go into PageErrors under "Error" and are shown at once, and
				// execution continues to the alert step.
				PageErrors.Add("Error", error.Message);
				ShowErrors();
			}
			
			// Call the code provided by the user - Inicio
			try
			{
				// Queues a call to the client function sweetAlert_SweetAlert1 on the AJAX
				// response.
				AjaxPanel.ResponseScripts.Add("sweetAlert_SweetAlert1();");
			}
			catch (Exception error)
			{
				PageErrors.Add("Error", error.Message);
				ShowErrors();
			}
			// Call the code provided by the user. - Fim
		}
	
		
		#endregion
		
		/// <summary>
		/// Shields page loading from exceptions raised in Form1_LoadCompleted by turning them into
		/// page errors.
		/// </summary>
		protected void ___Form1_LoadCompleted()
		{
			try
			{
				Form1_LoadCompleted();
			}
			catch (Exception error)
			{
				PageErrors.Add("Error", error.Message);
				ShowErrors();
			}
		}
		
		#endregion
		
		#region " Local Commands "

		
		/// <summary>
		/// Server command requests go straight to the local command dispatcher with their arguments
		/// unchanged.
		/// </summary>
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
		
		
		#endregion
		
		#region " Custom Item "
		
		/// <summary>
		/// Items for the provider named "AtualizarEmailLider" are built as galvorix_liderancaItem
		/// for the "galvorix" database; every other provider gets the base item.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider.Name == "AtualizarEmailLider")
			{
				return new galvorix_liderancaItem("galvorix");
			}
			else if (Provider.Name == "AtualizarEmailLider")
			{
				return new galvorix_liderancaItem("galvorix");
			}
			else
				return base.GetDataProviderItem(Provider);
		}
		
		#endregion
		
		#region " Providers "

		/// <summary>
		/// Serves a page of combo items on demand. AllowFilter defaults to false when the context
		/// has no such key; a value that is not "True" or "False" makes Convert.ToBoolean throw.
		/// NumberOfItems tells FillCombo how many items the client already has, and its result
		/// tells the client whether more items remain.
		/// </summary>
		protected void ___ComboBox3_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool FilterItems = false;
			if (AllowFilter.Value != null)
				FilterItems = Convert.ToBoolean(AllowFilter.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox3Items, sender as RadComboBox, e.NumberOfItems, e.Text, FilterItems);
		}

		protected void ___ComboBox4_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool FilterItems = false;
			if (AllowFilter.Value != null)
				FilterItems = Convert.ToBoolean(AllowFilter.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox4Items, sender as RadComboBox, e.NumberOfItems, e.Text, FilterItems);
		}

		protected void ___ComboBox7_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool FilterItems = false;
			if (AllowFilter.Value != null)
				FilterItems = Convert.ToBoolean(AllowFilter.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox7Items, sender as RadComboBox, e.NumberOfItems, e.Text, FilterItems);
		}

		/// <summary>
		/// Same pattern, but filled from a provider instead of a static item list; combos 10 and 1
		/// below work the same way.
		/// </summary>
		protected void ___ComboBox8_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool FilterItems = false;
			if (AllowFilter.Value != null)
				FilterItems = Convert.ToBoolean(AllowFilter.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox8Provider, sender as RadComboBox, e.NumberOfItems, e.Text, FilterItems);
		}

		protected void ___ComboBox9_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool FilterItems = false;
			if (AllowFilter.Value != null)
				FilterItems = Convert.ToBoolean(AllowFilter.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox9Items, sender as RadComboBox, e.NumberOfItems, e.Text, FilterItems);
		}

		protected void ___ComboBox10_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool FilterItems = false;
			if (AllowFilter.Value != null)
				FilterItems = Convert.ToBoolean(AllowFilter.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox10Provider, sender as RadComboBox, e.NumberOfItems, e.Text, FilterItems);
		}

		protected void ___ComboBox1_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool FilterItems = false;
			if (AllowFilter.Value != null)
				FilterItems = Convert.ToBoolean(AllowFilter.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox1Provider, sender as RadComboBox, e.NumberOfItems, e.Text, FilterItems);
		}

		
		#endregion
		
		#region " Command Handling "
		/// <summary>
		/// The custom load step runs before the base load-complete processing.
		/// </summary>
		protected override void OnLoadComplete(EventArgs e)
		{
			// Custom code Before Load complete
			this.___Form1_LoadCompleted();
			
			base.OnLoadComplete(e);
		}
		
		/// <summary>
		/// Routes the base class's save notification to the form's success handler.
		/// </summary>
		public override void SaveSucceeded(GeneralDataProviderItem Item)
		{
			___Form1_OnSaveSucceeded(Item);
		}
		
		#endregion
	
		/// <summary>
		/// legacy is true in View state and reaches the client as 'True' or 'False', for example
		/// AdjustFileUploader('True') when viewing. A first request registers a startup script;
		/// postbacks go through the AJAX panel's response scripts, since a partial update does not
		/// run page startup scripts.
		/// </summary>
		protected void Form1_LoadCompleted()
		{
			bool legacy = PageState == FormStateEnum.View;
			if (!this.IsPostBack)
			{
				ClientScript.RegisterStartupScript(GetType(), "AdjustFileUploader", string.Format("<script>setTimeout(\"AdjustFileUploader('{0}');\", 100);</script>", legacy.ToString()));
			}
			else
			{
				AjaxPanel.ResponseScripts.Add(string.Format("setTimeout(\"AdjustFileUploader('{0}');\", 100);", legacy.ToString()));
			}
			// The preview uses fotoField, so it shows the photo of the item last passed through
			// InitializeAlias, or nothing when that field is empty.
			ImageHelper.PrepareImage("foto34963", fotoField, imgFoto);
		}
		
		
	}
	
}
