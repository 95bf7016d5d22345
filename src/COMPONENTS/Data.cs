/*
 * Builds SQL text for MySQL tables and runs it on one connection per page. A GeneralDataProvider
 * assembles SELECT, INSERT, UPDATE and DELETE statements from its table, key and parameters. It
 * quotes names with PoeColAspas and values with ToSql, then passes the statements to the page's
 * DataAccessObject. Each row comes back as a GeneralDataProviderItem whose typed fields are
 * created by the page provider. A field's Modified flag, which only SetValue sets, decides which
 * columns an insert or update writes, and combo boxes are filled from a provider's TextField and
 * ValueField pairs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using MySqlConnector;
using PROJETO;
using Telerik.Web.UI;

namespace COMPONENTS.Data
{
	public enum FormStateEnum { View, Edit, Insert, Delete }

	public enum FormPositioningEnum { Absolut }

	public enum FieldType { Text, Integer, Long, Date, DateTime }

	public class DataAccessObject
	{
		private MySqlConnection Connection;
		private MySqlTransaction Transaction;

		public DataAccessObject(string DatabaseName)
		{
			// The connection is not opened here. Command opens it on first use, and Close shuts
			// it.
			Connection = new MySqlConnection(ConfigurationManager.ConnectionStrings[DatabaseName].ConnectionString);
		}

		public string PoeColAspas(string Name)
		{
			return "`" + Name + "`";
		}

		public string ToSql(object Value, FieldType Type, bool EmptyAsNull)
		{
			// Null, DBNull and, when EmptyAsNull is set, a value whose text is empty all become
			// the bare word NULL. Every other value becomes a quoted literal.
			if (Value == null || Value == DBNull.Value || (EmptyAsNull && Value.ToString() == ""))
				return "NULL";
			// Dates use a fixed invariant layout and other values use the invariant culture, so
			// the SQL text does not depend on the server culture. For example, a\b'c becomes
			// 'a\\b''c'.
			string Text = Value is DateTime ? ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(Value, CultureInfo.InvariantCulture);
			return "'" + Text.Replace("\\", "\\\\").Replace("'", "''") + "'";
		}

		private MySqlCommand Command(string Sql)
		{
			// The connection is opened only when it is not already open. As a result, every
			// command in a request shares one connection, and while a transaction is in progress
			// each command is enlisted in it.
			if (Connection.State != ConnectionState.Open)
				Connection.Open();
			return new MySqlCommand(Sql, Connection, Transaction);
		}

		public DataTable Select(string Sql)
		{
			DataTable Table = new DataTable();
			// Table.Load reads the whole result before the using block disposes the reader.
			using (MySqlDataReader Reader = Command(Sql).ExecuteReader())
				Table.Load(Reader);
			return Table;
		}

		// Runs a command and answers the key that an insert generated.
		public long Execute(string Sql)
		{
			MySqlCommand SqlCommand = Command(Sql);
			SqlCommand.ExecuteNonQuery();
			return SqlCommand.LastInsertedId;
		}

		public void BeginTransaction()
		{
			// The empty command only forces the connection open. The new transaction is then
			// attached to every later command that Command builds.
			Transaction = Command("").Connection.BeginTransaction();
		}

		public void CommitTransaction()
		{
			Transaction.Commit();
			// This must follow BeginTransaction, since Transaction is null otherwise. Clearing the
			// field lets later commands run outside any transaction.
			Transaction = null;
		}

		public void RollBackTransaction()
		{
			Transaction.Rollback();
			Transaction = null;
		}

		public void Close()
		{
			Connection.Close();
		}
	}

	public class GeneralDataProviderField
	{
		public string Name;
		public FieldType Type;
		public object Value;
		public bool Modified;

		public object GetValue()
		{
			return Value;
		}

		public string GetFormattedValue()
		{
			// Date fields are shown as day/month/year; other types use their default format in the
			// current culture.
			return GetFormattedValue(Type == FieldType.Date ? "dd/MM/yyyy" : "");
		}

		public string GetFormattedValue(string Format)
		{
			IFormattable Formattable = Value as IFormattable;
			// Values that are not IFormattable, such as strings, go through Convert.ToString,
			// which turns null into an empty string. An empty format means the type's default
			// format.
			return Formattable != null ? Formattable.ToString(Format == "" ? null : Format, CultureInfo.CurrentCulture) : Convert.ToString(Value);
		}

		public void SetValue(object NewValue)
		{
			string Text = NewValue == null || NewValue == DBNull.Value ? "" : NewValue.ToString();
			// Text fields keep the value as given and only map DBNull to null. Other types first
			// turn empty text into null.
			if (Type == FieldType.Text)
				Value = NewValue == DBNull.Value ? null : NewValue;
			else if (Text == "")
				Value = null;
			else if (Type == FieldType.Date || Type == FieldType.DateTime)
				Value = Convert.ToDateTime(NewValue);
			else
			{
				// masked numbers such as "1.234" are read as 1234
				long Number = long.Parse(new string(Text.Where(c => char.IsDigit(c) || c == '-').ToArray()));
				// For example, "-1.234" keeps only "-1234" and gives -1234. Text with no digits
				// makes long.Parse throw.
				Value = Type == FieldType.Integer ? (object)(int)Number : Number;
			}
			// Modified is set even when the new value equals the old one, so the field is written
			// on the next insert or update.
			Modified = true;
		}
	}

	public class GeneralDataProviderItem
	{
		public string DatabaseName;
		public readonly Dictionary<string, GeneralDataProviderField> Fields = new Dictionary<string, GeneralDataProviderField>();
		public readonly GeneralErrors Errors = new GeneralErrors();

		public GeneralDataProviderItem(string DatabaseName)
		{
			this.DatabaseName = DatabaseName;
		}

		protected void AddFields(FieldType Type, params string[] Names)
		{
			foreach (string Name in Names)
				Fields.Add(Name, new GeneralDataProviderField { Name = Name, Type = Type });
		}

		public GeneralDataProviderField this[string Name]
		{
			get { return Fields[Name]; }
		}

		public void SetFieldValue(GeneralDataProviderField Field, object Value, bool EmptyAsNull = true)
		{
			// With EmptyAsNull set, an empty string becomes null before SetValue runs. Non-text
			// fields already map empty text to null, so the flag only changes the result for Text
			// fields.
			Field.SetValue(EmptyAsNull && "".Equals(Value) ? null : Value);
		}
	}

	public class ProviderParameter
	{
		public GeneralDataProviderField Parameter;
	}

	public class GeneralDataProvider
	{
		public GeneralDataPage Page;
		public string Name;
		public string TableName;
		public string KeyName;
		public string IndexName;
		public string StartFilter;
		public string TextField;
		public string ValueField;
		public readonly Dictionary<string, ProviderParameter> Parameters = new Dictionary<string, ProviderParameter>();

		public GeneralDataProvider(GeneralDataPage Page, string Name, string TableName, string KeyName)
		{
			this.Page = Page;
			this.Name = Name;
			this.TableName = TableName;
			this.KeyName = KeyName;
		}

		public void AddParameter(string Name)
		{
			Parameters.Add(Name, new ProviderParameter { Parameter = new GeneralDataProviderField { Name = Name, Type = FieldType.Text } });
		}

		public string KeyFilter(string Field, object Value)
		{
			// The value is always quoted as text, and empty or null values produce `Field` = NULL.
			return Page.Dao.PoeColAspas(Field) + " = " + Page.Dao.ToSql(Value, FieldType.Text, true);
		}

		public List<GeneralDataProviderItem> SelectItems(string Filter, string OrderBy)
		{
			// Each parameter adds an equality on its current value, and a missing start filter or
			// filter is replaced by 1 = 1 so the joined WHERE stays well formed. For example: `id`
			// = '3' AND 1 = 1 AND 1 = 1.
			List<string> Where = Parameters.Values.Select(p => KeyFilter(p.Parameter.Name, p.Parameter.Value)).ToList();
			Where.Add(StartFilter ?? "1 = 1");
			Where.Add(Filter ?? "1 = 1");
			string Sql = "SELECT * FROM " + Page.Dao.PoeColAspas(TableName) + " WHERE " + string.Join(" AND ", Where) + (OrderBy == null ? "" : " ORDER BY " + Page.Dao.PoeColAspas(OrderBy));
			List<GeneralDataProviderItem> Items = new List<GeneralDataProviderItem>();
			foreach (DataRow Row in Page.Dao.Select(Sql).Rows)
			{
				// A fresh item per row comes from the page provider. Columns the item does not
				// declare are ignored, and declared fields missing from the result stay null.
				GeneralDataProviderItem Item = Page.GetDataProviderItem(this);
				foreach (GeneralDataProviderField Field in Item.Fields.Values)
					if (Row.Table.Columns.Contains(Field.Name))
						Field.Value = Row[Field.Name] == DBNull.Value ? null : Row[Field.Name];
				Items.Add(Item);
			}
			return Items;
		}

		public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Positioning)
		{
			// Reads every matching row and returns the PageNumber-th one, counting from 1. A
			// number past the end returns null.
			return SelectItems(null, null).Skip(PageNumber - 1).FirstOrDefault();
		}

		private IEnumerable<GeneralDataProviderField> Modified(GeneralDataProviderItem Item)
		{
			return Item.Fields.Values.Where(f => f.Modified);
		}

		public long InsertItem(GeneralDataProviderItem Item)
		{
			// Only modified fields become columns. Both enumerations of Modified walk the same
			// unchanged dictionary, so the column list and the value list line up. The returned
			// value is the key generated for the new row.
			return Page.Dao.Execute("INSERT INTO " + Page.Dao.PoeColAspas(TableName) + " (" + string.Join(", ", Modified(Item).Select(f => Page.Dao.PoeColAspas(f.Name))) + ") VALUES (" + string.Join(", ", Modified(Item).Select(f => Page.Dao.ToSql(f.Value, f.Type, false))) + ")");
		}

		public void UpdateItem(GeneralDataProviderItem Item)
		{
			// No statement is sent when no field has changed. The SET list reuses KeyFilter, so
			// each assignment takes the form `name` = 'value'.
			if (Modified(Item).Any())
				Page.Dao.Execute("UPDATE " + Page.Dao.PoeColAspas(TableName) + " SET " + string.Join(", ", Modified(Item).Select(f => KeyFilter(f.Name, f.Value))) + " WHERE " + KeyFilter(KeyName, Item[KeyName].GetValue()));
		}

		public void DeleteItem(object Key)
		{
			Page.Dao.Execute("DELETE FROM " + Page.Dao.PoeColAspas(TableName) + " WHERE " + KeyFilter(KeyName, Key));
		}
	}

	// What a page's provider shares: the alias values and the lists of its combo boxes.
	public abstract class GeneralDataPageProvider
	{
		public GeneralDataPage Page;
		public Dictionary<string, object> AliasVariables;

		public GeneralDataPageProvider(GeneralDataPage Page)
		{
			this.Page = Page;
		}

		public abstract GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);

		public abstract void Validate(GeneralDataProviderItem Item);

		public bool FillCombo(List<RadComboBoxDataItem> Items, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
		{
			// When AllowFilter is set, only items whose text starts with Text, ignoring case, are
			// added. A null Text matches every item.
			Utility.FillComboBoxItems(Combo, Items.Where(i => !AllowFilter || i.Text.StartsWith(Text ?? "", StringComparison.CurrentCultureIgnoreCase)));
			return true;
		}

		public bool FillCombo(GeneralDataProvider Provider, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
		{
			// Rows are ordered by the text column and converted to text and value pairs before any
			// filtering.
			return FillCombo(Provider.SelectItems(null, Provider.TextField).Select(i => new RadComboBoxDataItem { Text = GetItemText(Provider, i), Value = GetItemValue(Provider, i).ToString() }).ToList(), Combo, NumberOfItems, Text, AllowFilter);
		}

		public GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
		{
			// Finds the row whose value column equals the combo's selected value, or returns null
			// when none matches.
			return Provider.SelectItems(Provider.KeyFilter(Provider.ValueField, Value), null).FirstOrDefault();
		}

		public string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return Item[Provider.TextField].GetFormattedValue();
		}

		public object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return Item[Provider.ValueField].GetValue();
		}
	}
}
