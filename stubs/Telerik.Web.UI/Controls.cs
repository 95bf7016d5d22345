// Stand-in for the Telerik.Web.UI controls that MembrosPage uses: the real assembly is served by
// no registry. Each class is built on the System.Web control it resembles, with only the members used.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public class RadStyleSheetManager : Control
	{
	}

	public class RadCodeBlock : PlaceHolder
	{
	}

	public class RadAjaxLoadingPanel : Panel
	{
	}

	public class RadLabel : Label
	{
	}

	public class RadButton : Button
	{
	}

	public class RadTextBox : TextBox
	{
	}

	public class RadDatePicker : TextBox
	{
		public string DateFormat = "dd/MM/yyyy";

		public RadDatePicker DateInput
		{
			// In this stub DateInput is the picker itself. In Telerik it is a separate date input
			// control.
			get { return this; }
		}

		public DateTime? SelectedDate
		{
			get
			{
				DateTime Date;
				return DateTime.TryParse(Text, out Date) ? Date : (DateTime?)null;
			}
			set { Text = value.HasValue ? value.Value.ToString(DateFormat) : ""; }
		}
	}

	public class RadComboBoxDataItem
	{
		public string Text { get; set; }
		public string Value { get; set; }
	}

	public class RadComboBoxItemsRequestedEventArgs : EventArgs
	{
		public IDictionary<string, object> Context { get; set; }
		public string Text { get; set; }
		public int NumberOfItems { get; set; }
		public bool EndOfItems { get; set; }
	}

	public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);

	// A select whose items the page gives on each request through ItemsRequested; only the value is kept.
	public class RadComboBox : WebControl, IPostBackDataHandler
	{
		public readonly ListItemCollection Items = new ListItemCollection();
		public string Text { get; set; }
		public event RadComboBoxItemsRequestedEventHandler ItemsRequested;

		public RadComboBox() : base(HtmlTextWriterTag.Select)
		{
		}

		public string SelectedValue
		{
			get { return (string)ViewState["SelectedValue"] ?? ""; }
			set { ViewState["SelectedValue"] = value; }
		}

		public int SelectedIndex
		{
			get { return Items.IndexOf(Items.FindByValue(SelectedValue)); }
			set { SelectedValue = value < 0 ? "" : Items[value].Value; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// In this stub ItemsRequested fires on every render, with empty Text and Context. In
			// Telerik it is raised when the client requests items on demand.
			if (ItemsRequested != null)
				ItemsRequested(this, new RadComboBoxItemsRequestedEventArgs { Text = "", Context = new Dictionary<string, object>() });
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("<option value=\"\"></option>");
			foreach (ListItem Item in Items)
				writer.Write("<option value=\"{0}\"{1}>{2}</option>", HttpUtility.HtmlAttributeEncode(Item.Value), Item.Value == SelectedValue ? " selected=\"selected\"" : "", HttpUtility.HtmlEncode(Item.Text));
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			SelectedValue = postCollection[postDataKey];
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}
	}

	// A panel that writes, after its content, the scripts added during this request.
	public class RadAjaxPanel : Panel
	{
		public readonly List<string> ResponseScripts = new List<string>();

		protected override void Render(HtmlTextWriter writer)
		{
			base.Render(writer);
			foreach (string Script in ResponseScripts)
				writer.Write("<script type=\"text/javascript\">" + Script + "</script>");
		}
	}
}
