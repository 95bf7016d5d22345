/*
 * Drives one record form through the page life cycle. OnInit creates data access and lets the
 * subclass build its providers and masks. OnLoad either selects the record matched by the start
 * filter or, on postback, rebuilds the filter from the key kept in ViewState. Commands reach
 * ExecuteLocalCommandRequest, which saves, clears the form for a new record, deletes or reloads.
 * The key and the form state persist in ViewState between requests, and PageErrors gathers
 * messages until ShowErrors sends them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO
{
	// Base of the generated data pages: shows the record that the start filter selects and runs the form's commands.
	public abstract class GeneralDataPage : Page
	{
		public RadAjaxPanel AjaxPanel;
		public DataAccessObject Dao;
		public GeneralDataProvider DataProvider;
		public GeneralDataPageProvider MainPageProvider;
		public readonly List<GeneralDataProvider> AuxiliarProviders = new List<GeneralDataProvider>();
		public readonly GeneralErrors PageErrors = new GeneralErrors();
		public int PageNumber = 1;

		public abstract string FormID { get; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string PageName { get; }
		public abstract string ProjectID { get; }
		public abstract string TableParameters { get; }
		public abstract bool PageInsert { get; }
		public abstract bool CanEdit { get; }
		public abstract bool CanInsert { get; }
		public abstract bool CanDelete { get; }
		public abstract bool CanView { get; }
		public abstract bool OpenInEditMode { get; }
		public abstract void CreateProvider();
		public abstract void SetStartFilter();
		public abstract void SetParametersValues(GeneralDataProvider Provider);
		public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
		public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
		public abstract void DefineMask();
		public abstract void DefineStartScripts();
		public abstract void DisableEnableContros(bool Action);
		public abstract void ClearFields(bool ShouldClearFields);
		public abstract void ShowInitialValues();
		public abstract void OnCommiting();
		public abstract void OnRollbacking();
		public abstract void ShowFormulas();
		public abstract void InitializeAlias(GeneralDataProviderItem Item);
		public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);
		public abstract void SaveSucceeded(GeneralDataProviderItem Item);

		public FormStateEnum PageState
		{
			// View is the default while ViewState holds no state yet, as on the first request.
			get { return (FormStateEnum)(ViewState["PageState"] ?? FormStateEnum.View); }
			set { ViewState["PageState"] = value; }
		}

		// No access rules exist in this program.
		public bool UpdateValidation()
		{
			return true;
		}

		public bool InsertValidation()
		{
			return true;
		}

		public bool DeleteValidation()
		{
			return true;
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Dao must exist before CreateProvider runs, because providers reach the database
			// through Page.Dao.
			Dao = new DataAccessObject(DatabaseName);
			CreateProvider();
			DefineMask();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (IsPostBack)
				DataProvider.StartFilter = DataProvider.KeyFilter(DataProvider.KeyName, ViewState["Key"]);
			else
			{
				SetStartFilter();
				ShowItem(DataProvider.SelectItem(PageNumber, FormPositioningEnum.Absolut));
			}
			DefineStartScripts();
		}

		protected override void OnUnload(EventArgs e)
		{
			// Dao is null if OnInit never got to create it.
			if (Dao != null)
				Dao.Close();
			base.OnUnload(e);
		}

		private void ShowItem(GeneralDataProviderItem Item)
		{
			// Storing the key, or null when nothing was found, lets later postbacks and
			// CancelRecord find the same row.
			ViewState["Key"] = Item == null ? null : Item[DataProvider.KeyName].GetValue();
			if (Item != null)
			{
				PageState = OpenInEditMode ? FormStateEnum.Edit : FormStateEnum.View;
				DefinePageContent(Item);
				InitializeAlias(Item);
				FillAuxiliarTables();
			}
			else
			{
				// With no record, the form enters insert state only when PageInsert allows it.
				PageState = PageInsert ? FormStateEnum.Insert : FormStateEnum.View;
				ClearFields(true);
				ShowInitialValues();
				ShowFormulas();
			}
		}

		private GeneralDataProviderItem SelectKey(object Key)
		{
			DataProvider.StartFilter = DataProvider.KeyFilter(DataProvider.KeyName, Key);
			return DataProvider.SelectItem(PageNumber, FormPositioningEnum.Absolut);
		}

		protected override bool OnBubbleEvent(object source, EventArgs args)
		{
			CommandEventArgs Command = args as CommandEventArgs;
			if (Command == null)
				return false;
			// Command events bubbling up from child controls go to the subclass with no target and
			// no parameters. Returning true stops further bubbling.
			ExecuteServerCommandRequest(Command.CommandName, null, new string[0]);
			return true;
		}

		public void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			if (CommandName == "SaveRecord")
				SaveRecord();
			else if (CommandName == "NewRecord")
				ShowItem(null);
			else if (CommandName == "DeleteRecord" && CanDelete)
				DeleteRecord();
			else if (CommandName == "CancelRecord")
				ShowItem(SelectKey(ViewState["Key"]));
		}

		private void SaveRecord()
		{
			// The form state decides between insert and update, and the matching permission must
			// hold or nothing happens.
			bool Inserting = PageState == FormStateEnum.Insert;
			if (!(Inserting ? CanInsert : CanEdit))
				return;
			GeneralDataProviderItem Item;
			if (Inserting)
				Item = LoadItemFromControl(true);
			else
			{
				// For an update, the stored row is reloaded and the control values are written
				// onto it. The UPDATE then covers only the fields that UpdateItemFromControl set.
				Item = DataProvider.SelectItem(PageNumber, FormPositioningEnum.Absolut);
				UpdateItemFromControl(Item);
				MainPageProvider.Validate(Item);
				PageErrors.Add(Item.Errors);
			}
			// Any message stops the save before a transaction begins, and ShowErrors also empties
			// the list.
			if (PageErrors.Count > 0)
			{
				ShowErrors();
				return;
			}
			object Key = ViewState["Key"];
			Dao.BeginTransaction();
			try
			{
				// An insert replaces Key with the generated id so that the new row can be
				// reselected after the commit.
				if (Inserting)
					Key = DataProvider.InsertItem(Item);
				else
					DataProvider.UpdateItem(Item);
				OnCommiting();
				Dao.CommitTransaction();
			}
			catch (Exception Error)
			{
				// A failure in the write or in OnCommiting rolls the transaction back, and the
				// exception message is shown instead.
				Dao.RollBackTransaction();
				OnRollbacking();
				PageErrors.Add("Error", Error.Message);
				ShowErrors();
				return;
			}
			// Reselects by key so the form shows the row as stored.
			Item = SelectKey(Key);
			ShowItem(Item);
			SaveSucceeded(Item);
		}

		private void DeleteRecord()
		{
			FormStateEnum State = PageState;
			// PageState is Delete while LoadItemFromControl runs, and it returns to the earlier
			// state if any error remains.
			PageState = FormStateEnum.Delete;
			LoadItemFromControl(true);
			try
			{
				if (PageErrors.Count == 0)
					DataProvider.DeleteItem(ViewState["Key"]);
			}
			catch (Exception Error)
			{
				PageErrors.Add("Error", Error.Message);
			}
			if (PageErrors.Count > 0)
			{
				PageState = State;
				ShowErrors();
			}
			else
				ShowItem(null);
		}

		// The user sees each message in an alert.
		public void ShowErrors()
		{
			foreach (KeyValuePair<string, string> Error in PageErrors)
				AjaxPanel.ResponseScripts.Add("alert(\"" + HttpUtility.JavaScriptStringEncode(Error.Value) + "\");");
			PageErrors.Clear();
		}

		// Fills the page's alias of each auxiliary table's text (FuncaoField, nomeNucleoField).
		public void FillAuxiliarTables()
		{
			foreach (GeneralDataProvider Provider in AuxiliarProviders)
			{
				SetParametersValues(Provider);
				GeneralDataProviderItem Item = Provider.SelectItem(PageNumber, FormPositioningEnum.Absolut);
				// The alias is a public field found by reflection, named after the text column
				// plus "Field"; for example, Funcao gives FuncaoField. When no such field exists,
				// that provider's text is skipped.
				FieldInfo Alias = GetType().GetField(Provider.TextField + "Field");
				if (Alias != null)
					Alias.SetValue(this, Item == null ? "" : Item[Provider.TextField].GetFormattedValue());
			}
		}

		public void ApplyMasks(WebControl Control)
		{
			TextBox Box = Control as TextBox;
			if (Box != null && Box.Attributes["Mask"] != null)
				Box.Text = Mask.ApplyMask(Box.Text, Box.Attributes["Mask"], Box.Attributes["MaskType"]);
		}

		public virtual void PageEdit()
		{
			PageState = FormStateEnum.Edit;
		}

		public virtual void DefinePageContent(GeneralDataProviderItem Item)
		{
		}

		public virtual GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return MainPageProvider.GetDataProviderItem(Provider);
		}
	}
}
