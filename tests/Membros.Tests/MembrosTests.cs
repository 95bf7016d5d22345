/*
 * These end-to-end tests use Browser to open, fill and post MembrosPage.aspx. They then check the
 * rendered fields and the membros table and its related tables through direct SQL. Each test
 * creates its own rows and uses unique names or Guid tags, so it does not depend on other rows or
 * on previous runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Membros.Tests
{
	public class MembrosTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets a fresh Browser and
		/// session.
		/// </summary>
		private readonly Browser Browser = new Browser();

		private static string Column(int Rol, string Name)
		{
			// Convert.ToString turns both a NULL column and a missing row into "".
			return Convert.ToString(Browser.Sql("SELECT " + Name + " FROM membros WHERE RolMembro = " + Rol));
		}

		private static int InsertId(string Table, string Column, string Value)
		{
			return Convert.ToInt32(Browser.Sql("INSERT INTO " + Table + " (" + Column + ") VALUES ('" + Value + "'); SELECT LAST_INSERT_ID();"));
		}

		[Fact]
		public void OpenMember_ShowsEveryBoundFieldMasked()
		{
			// Rol 1234 is fixed, so any row left by an earlier run is removed before inserting it
			// again.
			Browser.Sql("DELETE FROM membros WHERE RolMembro = 1234");
			int Funcao = InsertId("funcao", "Funcao", "Tesoureiro");
			Browser.Sql("INSERT INTO membros (RolMembro, Nome, Nascimento, Conversao, Batismo, CPF, CEP, Sexo, EstadoCivil, Situacao, GrauMinisterial, idFuncao, Logradouro, Mae, Numero) VALUES (1234, 'Maria Souza', '1980-05-03', '2001-02-04', '2002-03-09', '12345678901', '12345678', 'F', 'Casado(a)', 'Ativo', 'Pastor', " + Funcao + ", 'Rua A', 'Ana', 12)");
			Browser.Get("MembrosPage.aspx?ParamRolMembro=1234");
			// The Rol is shown with dot grouping (1234 becomes "1.234"). Nascimento is shown as
			// dd/MM/yyyy, while Conversao and Batismo show a two-digit year.
			Assert.Equal(("1.234", "Maria Souza", "03/05/1980", "04/02/01", "09/03/02"), (Browser["RadTextBox4"], Browser["RadTextBox5"], Browser["DatePicker1"], Browser["DatePicker2"], Browser["DatePicker3"]));
			// CPF and CEP come back masked, and Logradouro and Mae come back upper-cased.
			Assert.Equal(("123.456.789-01", "12.345-678", "RUA A", "ANA", "12"), (Browser["RadTextBox25"], Browser["RadTextBox27"], Browser["RadTextLogradouro"], Browser["RadTextBox8"], Browser["RadTextBox16"]));
			// ComboBox8 posts idFuncao, so its value is the inserted funcao key.
			Assert.Equal(("F", "Casado(a)", "Ativo", "Pastor", Funcao.ToString()), (Browser["ComboBox3"], Browser["ComboBox4"], Browser["ComboBox7"], Browser["ComboBox9"], Browser["ComboBox8"]));
			Assert.Contains("selected=\"selected\">Tesoureiro<", Browser.Options("ComboBox8"));
		}

		[Fact]
		public void StartPage_IsWhereThePageSendsAVisitWithoutReferer_AndOpensMembers()
		{
			// With no Referer, the page answers with a redirect. Because redirects are not
			// followed, its Location is read directly.
			Browser.Get("MembrosPage.aspx?ParamRolMembro=1", false);
			Assert.Equal("/Inicio.html", Browser.Response.Headers.Location.OriginalString);
			Browser.Get("Inicio.html", false);
			Assert.Contains("href=\"MembrosPage.aspx\"", Browser.Html);
			Assert.Matches("<form action=\"MembrosPage.aspx\" method=\"get\">(.|\\n)*name=\"ParamRolMembro\"", Browser.Html);
		}

		[Fact]
		public void NewMember_IsInsertedOnce_WithTheParametersValues()
		{
			// ParamRolMembro=0 opens an empty form. The district, coordination, supervision and
			// cell parameters prefill their boxes, and the district is grouped as "1.234".
			Browser.Get("MembrosPage.aspx?ParamRolMembro=0&Paramdistrito=1234&ParamCoordenacao=5&ParamSupervisao=6&ParamCelula=7");
			Assert.Equal(("", "", "1.234", "5", "6", "7"), (Browser["RadTextBox4"], Browser["RadTextBox5"], Browser["RadTextBox32"], Browser["RadTextBox29"], Browser["RadTextBox30"], Browser["RadTextBox31"]));
			string Nome = "Conceição " + Guid.NewGuid().ToString("N");
			// Numero is typed as "1.500" and is stored as 1500, as the check on the following
			// lines shows.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", Nome }, { "DatePicker1", "03/05/1980" }, { "DatePicker2", "04/02/01" }, { "RadTextBox16", "1.500" } });
			// The success script appears only after a save that completed.
			Assert.Contains("sweetAlert_SweetAlert1();", Browser.Html);
			int Rol = Convert.ToInt32(Browser.Sql("SELECT RolMembro FROM membros WHERE Nome = '" + Nome + "'"));
			// After the insert, the form shows the new Rol in pt-BR grouping, so the next save
			// edits that row.
			Assert.Equal(Rol.ToString("#,##0", new System.Globalization.CultureInfo("pt-BR")), Browser["RadTextBox4"]);
			Assert.Equal("1980-05-03 2001-02-04 1500 1234 7", Browser.Sql("SELECT CONCAT_WS(' ', Nascimento, Conversao, Numero, Distrito, Celula) FROM membros WHERE RolMembro = " + Rol));
			// The second save must update the same row: no row is left with the first name, and
			// the Rol now carries the new name.
			Browser.Post("Button19", new Dictionary<string, string> { { "RadTextBox5", Nome + " 2" } });
			Assert.Equal(0L, Browser.Sql("SELECT COUNT(*) FROM membros WHERE Nome = '" + Nome + "'"));
			Assert.Equal(Nome + " 2", Column(Rol, "Nome"));
		}

		[Fact]
		public void Edit_SavesTheFormsFields_AndKeepsTheOthers()
		{
			// senha, conjuge and ObsMembro are set directly in the database, and the test expects
			// them unchanged after a save from the form.
			int Rol = Browser.NewMember(", senha, conjuge, ObsMembro, Nascimento", ", 's3', 'Ana', 'obs', '1970-01-02'");
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			// Clearing DatePicker1 must store NULL in Nascimento, which IFNULL shows as ''.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", "Editado " + Rol }, { "RadTextBairro", "Centro" }, { "DatePicker1", "" } });
			Assert.Equal("Editado " + Rol + "|Centro||s3|Ana|obs", Browser.Sql("SELECT CONCAT_WS('|', Nome, Bairro, IFNULL(Nascimento, ''), senha, conjuge, ObsMembro) FROM membros WHERE RolMembro = " + Rol));
		}

		[Fact]
		public void Delete_RemovesTheRow_AndLeavesAnEmptyNewForm()
		{
			int Rol = Browser.NewMember();
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			// Button27 deletes the open member.
			Browser.Post("Button27");
			Assert.Equal(0L, Browser.Sql("SELECT COUNT(*) FROM membros WHERE RolMembro = " + Rol));
			Assert.Equal(("", ""), (Browser["RadTextBox4"], Browser["RadTextBox5"]));
			// After the delete, a save inserts a new row with a higher Rol instead of reusing the
			// deleted one.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", "Depois " + Rol } });
			Assert.Equal(1L, Browser.Sql("SELECT COUNT(*) FROM membros WHERE Nome = 'Depois " + Rol + "' AND RolMembro > " + Rol));
		}

		[Fact]
		public void Validation_EmptyNome_IsRefused_OnInsertAndEdit()
		{
			object Count = Browser.Sql("SELECT COUNT(*) FROM membros");
			Browser.Get("MembrosPage.aspx");
			// A Nome of one space is refused even when another field is filled, and the row count
			// stays the same.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", " " }, { "RadTextBox33", "x@y.z" } });
			Assert.Contains("alert(\"O campo Nome", Browser.Html);
			Assert.Equal(Count, Browser.Sql("SELECT COUNT(*) FROM membros"));
			int Rol = Browser.NewMember();
			string Nome = Column(Rol, "Nome");
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			// On edit, an empty Nome blocks the whole save, so Bairro stays NULL.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", "" }, { "RadTextBairro", "Centro" } });
			Assert.Contains("alert(\"O campo Nome", Browser.Html);
			Assert.Equal(Nome + "|", Browser.Sql("SELECT CONCAT_WS('|', Nome, IFNULL(Bairro, '')) FROM membros WHERE RolMembro = " + Rol));
		}

		[Fact]
		public void FailingWrite_RollsBack_AndShowsTheError()
		{
			int Rol = Browser.NewMember();
			string Nome = Column(Rol, "Nome");
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			// "SPX" is too long for the UF column, so the database rejects the write. A file is
			// also posted, to check that it is not stored either.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", "Outro" }, { "RadTextUF", "SPX" } }, new byte[] { 1, 2, 3 });
			Assert.Matches("alert\\(\"Data too long for column", Browser.Html);
			Assert.DoesNotContain("sweetAlert_SweetAlert1();", Browser.Html);
			// Neither the new Nome nor the photo may reach the row.
			Assert.Equal(Nome + "|", Browser.Sql("SELECT CONCAT_WS('|', Nome, IFNULL(foto, '')) FROM membros WHERE RolMembro = " + Rol));
			// Only UF is corrected: the form still holds "Outro" from the failed post and saves
			// it. The photo from the failed post is not stored.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextUF", "SP" } });
			Assert.Equal("Outro|", Browser.Sql("SELECT CONCAT_WS('|', Nome, IFNULL(foto, '')) FROM membros WHERE RolMembro = " + Rol));
		}

		[Fact]
		public void NovoAndCancelar_ClearTheForm_AndDropUnsavedEdits()
		{
			int Rol = Browser.NewMember(", Bairro", ", 'Centro'");
			string Nome = Column(Rol, "Nome");
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			// Button26 drops the typed changes and shows the stored values again, with Bairro in
			// upper case.
			Browser.Post("Button26", new Dictionary<string, string> { { "RadTextBox5", "Mudado" }, { "RadTextBairro", "Sul" } });
			Assert.Equal((Nome, "CENTRO"), (Browser["RadTextBox5"], Browser["RadTextBairro"]));
			Assert.Equal(Nome, Column(Rol, "Nome"));
			// Button21 empties the form, so the next save inserts a new member and leaves the
			// opened one unchanged.
			Browser.Post("Button21");
			Assert.Equal(("", "", ""), (Browser["RadTextBox4"], Browser["RadTextBox5"], Browser["RadTextBairro"]));
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", "Novo " + Rol } });
			Assert.Equal(Nome, Column(Rol, "Nome"));
			Assert.Equal(1L, Browser.Sql("SELECT COUNT(*) FROM membros WHERE Nome = 'Novo " + Rol + "'"));
		}

		[Fact]
		public void Lists_ShowTheirItems_AndSaveAndShowTheChosenValues()
		{
			// The tag makes the lookup names unique, so each new option can be found among rows
			// left by other runs.
			string Tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			int Funcao = InsertId("funcao", "Funcao", "Funcao " + Tag), Nucleo = InsertId("Nucleos", "nomeNucleo", "Nucleo " + Tag), Centro = InsertId("CentroCusto", "Descricao", "Centro " + Tag);
			int Rol = Browser.NewMember(", CC_ID", ", " + Centro);
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			Assert.Contains("<option value=\"M\">Masculino</option>", Browser.Options("ComboBox3"));
			Assert.Contains("<option value=\"" + Funcao + "\">Funcao " + Tag + "</option>", Browser.Options("ComboBox8"));
			Assert.Contains("<option value=\"" + Nucleo + "\">Nucleo " + Tag + "</option>", Browser.Options("ComboBox10"));
			// CC_ID was set at insert, so that option must render selected.
			Assert.Contains("<option value=\"" + Centro + "\" selected=\"selected\">Centro " + Tag + "</option>", Browser.Options("ComboBox1"));
			// Posting "" for ComboBox1 must store NULL in CC_ID.
			Browser.Post("Button25", new Dictionary<string, string> { { "ComboBox3", "F" }, { "ComboBox4", "Solteiro(a)" }, { "ComboBox7", "Inativo" }, { "ComboBox9", "Evangelista" }, { "ComboBox8", Funcao.ToString() }, { "ComboBox10", Nucleo.ToString() }, { "ComboBox1", "" } });
			Assert.Equal("F|Solteiro(a)|Inativo|Evangelista|" + Funcao + "|" + Nucleo + "|null", Browser.Sql("SELECT CONCAT_WS('|', Sexo, EstadoCivil, Situacao, GrauMinisterial, idFuncao, idNucleo, IFNULL(CC_ID, 'null')) FROM membros WHERE RolMembro = " + Rol));
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			Assert.Equal(("F", "Solteiro(a)", "Inativo", "Evangelista"), (Browser["ComboBox3"], Browser["ComboBox4"], Browser["ComboBox7"], Browser["ComboBox9"]));
			Assert.Equal((Funcao.ToString(), Nucleo.ToString(), ""), (Browser["ComboBox8"], Browser["ComboBox10"], Browser["ComboBox1"]));
		}

		[Fact]
		public void Photo_IsStoredWithTheSave_ShownAgain_AndKept()
		{
			byte[] Photo = { 137, 80, 78, 71, 13, 10, 26, 10, 1, 2, 3 };
			int Rol = Browser.NewMember();
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			// A member with no photo renders no imgFoto element.
			Assert.DoesNotContain("id=\"imgFoto\"", Browser.Html);
			// With no name given, the upload is named foto.png, and the stored name keeps the .png
			// extension.
			Browser.Post("Button25", null, Photo);
			string Foto = Column(Rol, "foto");
			Assert.EndsWith(".png", Foto);
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			string Source = Regex.Match(Browser.Html, "id=\"imgFoto\"[^>]* src=\"([^\"]*)\"").Groups[1].Value;
			Assert.EndsWith("Fotos/" + Foto, Source);
			// A save with no new file keeps the stored photo name.
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", "Com foto " + Rol } });
			Assert.Equal(Foto, Column(Rol, "foto"));
			// The src is relative to the site root, so its leading slash is removed before it is
			// resolved against the base address.
			Browser.Get(Source.TrimStart('/'));
			Assert.Equal(Photo, Browser.Response.Content.ReadAsByteArrayAsync().Result);
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			// A non-image extension must not reach the stored name.
			Browser.Post("Button25", null, Photo, "foto.aspx");
			Assert.DoesNotContain(".aspx", Column(Rol, "foto"));
			// A member created after Button21 must not inherit the previous photo.
			Browser.Post("Button21");
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox5", "Sem foto " + Rol } });
			Assert.Equal("", Convert.ToString(Browser.Sql("SELECT foto FROM membros WHERE Nome = 'Sem foto " + Rol + "'")));
		}

		[Fact]
		public void Save_CopiesTheEmailToTheMembersLeadershipRows()
		{
			int Rol = Browser.NewMember(), Other = Browser.NewMember();
			// Rol has two leadership rows, one with a NULL email. The row for Other checks that
			// only Rol's rows change.
			Browser.Sql("INSERT INTO lideranca (RolMembro, Email) VALUES (" + Rol + ", 'a@old'), (" + Rol + ", NULL), (" + Other + ", 'b@old')");
			Browser.Get("MembrosPage.aspx?ParamRolMembro=" + Rol);
			Browser.Post("Button25", new Dictionary<string, string> { { "RadTextBox33", "novo@igreja.org" } });
			Assert.Contains("sweetAlert_SweetAlert1();", Browser.Html);
			// Both of Rol's rows, including the NULL one, receive the new email.
			Assert.Equal("novo@igreja.org,novo@igreja.org", Browser.Sql("SELECT GROUP_CONCAT(Email) FROM lideranca WHERE RolMembro = " + Rol));
			Assert.Equal("b@old", Browser.Sql("SELECT GROUP_CONCAT(Email) FROM lideranca WHERE RolMembro = " + Other));
		}
	}
}
