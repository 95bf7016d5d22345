/*
 * ExecutePreDefinedProcess reads AliasVariables["ParamRolMembro"] and
 * AliasVariables["ParamEmail"], so both must be present or the lookup throws. The matching rows
 * are read once, and each is then updated by its id in a separate statement on the page's
 * connection.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	// Copies a member's e-mail (ParamEmail) to his rows in lideranca (ParamRolMembro).
	public class Processo_Atualizar_EmailProcessProvider
	{
		public GeneralDataPage Page;
		public Dictionary<string, object> AliasVariables;

		public Processo_Atualizar_EmailProcessProvider(GeneralDataPage Page)
		{
			this.Page = Page;
		}

		public void ExecutePreDefinedProcess()
		{
			GeneralDataProvider Provider = new GeneralDataProvider(Page, "AtualizarEmailLider", "lideranca", "id");
			Provider.StartFilter = Provider.KeyFilter("RolMembro", AliasVariables["ParamRolMembro"]);
			foreach (GeneralDataProviderItem Item in Provider.SelectItems(null, null))
			{
				// EmptyAsNull is false, so an empty e-mail is stored as an empty string rather
				// than NULL.
				Item.SetFieldValue(Item["Email"], AliasVariables["ParamEmail"], false);
				Provider.UpdateItem(Item);
			}
		}
	}
}
