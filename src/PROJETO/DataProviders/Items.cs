/*
 * Declares the typed fields of each table's rows. SelectItems uses these fields to decide which
 * result columns to copy, and SetValue uses their types to convert page input. The declared type
 * drives parsing and formatting: Integer fields hold int, Long fields hold long, Date and DateTime
 * fields hold DateTime, and Text fields keep the value as given.
 */
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public class galvorix_membrosItem : GeneralDataProviderItem
	{
		public galvorix_membrosItem(string DatabaseName) : base(DatabaseName)
		{
			// Each name is looked up as a column of the query result. A name the table lacks stays
			// null and is not written unless it is set.
			AddFields(FieldType.Integer, "RolMembro", "Numero", "Distrito", "Coordenacao", "Supervisao", "Celula", "id");
			AddFields(FieldType.Long, "idFuncao", "idNucleo", "CC_ID");
			AddFields(FieldType.Date, "Nascimento", "Conversao", "Batismo", "DtApresentacaoCrianca");
			AddFields(FieldType.DateTime, "CriadoEm", "AtualizadoEm");
			AddFields(FieldType.Text, "Nome", "Sexo", "TelCelular", "TelFixo", "CPF", "RG", "Naturalidade", "EstadoCivil", "Email", "FormacaoAcademica", "Profissao", "CEP", "Logradouro", "Bairro", "Localidade", "UF", "Complemento", "Pai", "Mae", "Situacao", "GrauMinisterial", "Igreja", "foto", "Discipulador", "MOTIVO", "AtualizadoPor", "CriadoPor", "senha", "conjuge", "ObsMembro");
		}
	}

	public class galvorix_liderancaItem : GeneralDataProviderItem
	{
		public galvorix_liderancaItem(string DatabaseName) : base(DatabaseName)
		{
			AddFields(FieldType.Integer, "id", "RolMembro");
			AddFields(FieldType.Text, "Email");
		}
	}

	public class galvorix_funcaoItem : GeneralDataProviderItem
	{
		public galvorix_funcaoItem(string DatabaseName) : base(DatabaseName)
		{
			AddFields(FieldType.Long, "id");
			AddFields(FieldType.Text, "Funcao");
		}
	}

	public class galvorix_NucleosItem : GeneralDataProviderItem
	{
		public galvorix_NucleosItem(string DatabaseName) : base(DatabaseName)
		{
			AddFields(FieldType.Long, "idNucleo");
			AddFields(FieldType.Text, "nomeNucleo");
		}
	}

	public class galvorix_CentroCustoItem : GeneralDataProviderItem
	{
		public galvorix_CentroCustoItem(string DatabaseName) : base(DatabaseName)
		{
			AddFields(FieldType.Long, "CC_ID");
			AddFields(FieldType.Text, "Descricao");
		}
	}
}
