/*
 * Connects the members page to its data. It sets up the main provider over membros keyed by
 * RolMembro, two auxiliary providers whose text is shown beside the record, three providers that
 * fill database combo boxes, and fixed lists for the other combos. The constructor registers
 * itself and the main provider on the page, so it must run before the page loads.
 * GetDataProviderItem chooses each row's item class by the provider's table name.
 */
using System.Collections.Generic;
using System.Linq;
using COMPONENTS.Data;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	public class PrvMembrosPageProvider : GeneralDataPageProvider
	{
		public GeneralDataProvider DataProvider;
		public GeneralDataProvider AUX_funcaoProvider;
		public GeneralDataProvider AUX_NucleosProvider;
		public GeneralDataProvider ComboBox8Provider;
		public GeneralDataProvider ComboBox10Provider;
		public GeneralDataProvider ComboBox1Provider;
		/// <summary>
		/// The sex list stores a one-letter code, while the other fixed lists use the shown text as
		/// the value.
		/// </summary>
		public List<RadComboBoxDataItem> ComboBox3Items = new List<RadComboBoxDataItem> { new RadComboBoxDataItem { Text = "Masculino", Value = "M" }, new RadComboBoxDataItem { Text = "Feminino", Value = "F" } };
		public List<RadComboBoxDataItem> ComboBox4Items = TextItems("Solteiro(a)", "Casado(a)", "Divorciado(a)", "Viúvo(a)");
		public List<RadComboBoxDataItem> ComboBox7Items = TextItems("Ativo", "Inativo", "Transferido", "Falecido");
		public List<RadComboBoxDataItem> ComboBox9Items = TextItems("Membro", "Diácono", "Presbítero", "Evangelista", "Pastor");

		public PrvMembrosPageProvider(GeneralDataPage Page) : base(Page)
		{
			Page.MainPageProvider = this;
			Page.DataProvider = DataProvider = new GeneralDataProvider(Page, "membros", "membros", "RolMembro");
			AUX_funcaoProvider = ListProvider("AUX_funcao", "funcao", "Funcao", "id");
			AUX_funcaoProvider.IndexName = "PK_funcao";
			// A parameter named after the key column limits the lookup to the id that the page
			// supplies in SetParametersValues, so the lookup yields at most one row.
			AUX_funcaoProvider.AddParameter("id");
			AUX_NucleosProvider = ListProvider("AUX_Nucleos", "Nucleos", "nomeNucleo", "idNucleo");
			AUX_NucleosProvider.IndexName = "PK_Nucleos";
			AUX_NucleosProvider.AddParameter("idNucleo");
			Page.AuxiliarProviders.Add(AUX_funcaoProvider);
			Page.AuxiliarProviders.Add(AUX_NucleosProvider);
			ComboBox8Provider = ListProvider("ComboBox8", "funcao", "Funcao", "id");
			ComboBox10Provider = ListProvider("ComboBox10", "Nucleos", "nomeNucleo", "idNucleo");
			ComboBox1Provider = ListProvider("ComboBox1", "CentroCusto", "Descricao", "CC_ID");
		}

		public PrvMembrosPageProvider MainProvider
		{
			get { return this; }
		}

		private GeneralDataProvider ListProvider(string Name, string Table, string TextField, string ValueField)
		{
			// The value column also serves as the key, so GetComboItem and KeyFilter look items up
			// by it.
			return new GeneralDataProvider(Page, Name, Table, ValueField) { TextField = TextField, ValueField = ValueField };
		}

		private static List<RadComboBoxDataItem> TextItems(params string[] Texts)
		{
			return Texts.Select(t => new RadComboBoxDataItem { Text = t, Value = t }).ToList();
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			switch (Provider.TableName)
			{
				case "funcao": return new galvorix_funcaoItem(Page.DatabaseName);
				case "Nucleos": return new galvorix_NucleosItem(Page.DatabaseName);
				case "CentroCusto": return new galvorix_CentroCustoItem(Page.DatabaseName);
				// Any other table name, including membros, gets a member item.
				default: return new galvorix_membrosItem(Page.DatabaseName);
			}
		}

		public override void Validate(GeneralDataProviderItem Item)
		{
			// A blank or whitespace-only name adds an error, which SaveRecord collects before
			// writing.
			if (string.IsNullOrWhiteSpace(Item["Nome"].GetFormattedValue()))
				Item.Errors.Add("Nome", "O campo Nome é obrigatório.");
		}
	}
}
