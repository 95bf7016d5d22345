/*
 * Holds shared page helpers: Enter-key navigation between fields, finding a combo item by its
 * value, and copying items into a RadComboBox.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace PROJETO
{
	public static class Utility
	{
		public const string StartPageName = "Inicio.html";

		// Enter moves to the next field (TabOnEnter is in the page's script).
		public static void SetControlTabOnEnter(WebControl Control)
		{
			Control.Attributes["onkeydown"] = "return TabOnEnter(event, this);";
		}

		public static RadComboBoxDataItem FindComboBoxItem(List<RadComboBoxDataItem> Items, string Value)
		{
			// Returns null when no item has the value. Values are compared as exact,
			// case-sensitive text.
			return Items.FirstOrDefault(i => i.Value == Value);
		}

		public static void FillComboBoxItems(RadComboBox Combo, IEnumerable<RadComboBoxDataItem> Items)
		{
			foreach (RadComboBoxDataItem Item in Items)
				Combo.Items.Add(new ListItem(Item.Text, Item.Value));
		}
	}
}
