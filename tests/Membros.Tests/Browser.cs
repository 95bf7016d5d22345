using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Membros.Tests
{
	// Drives the running site as a browser does (own session, Referer, the form's fields posted back).
	public class Browser
	{
		/// <summary>
		/// Redirects are not followed, so a test can read the Location header of a 302. The cookie
		/// container keeps the ASP.NET session cookie across requests made by one Browser.
		/// </summary>
		private readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
		private string Url;
		public string Html;
		public HttpResponseMessage Response;

		public string Get(string Url, bool Referer = true)
		{
			HttpRequestMessage Request = new HttpRequestMessage(HttpMethod.Get, Url);
			// With Referer set, the request seems to come from Inicio.html; pass false to test a
			// direct visit.
			if (Referer)
				Request.Headers.Referrer = new Uri(Http.BaseAddress, "Inicio.html");
			return Send(Request, Url);
		}

		/// <summary>
		/// Posts the current page back to its own URL as multipart form data: the page's current
		/// fields, then Changes on top, then the pressed button. A non-null Photo is added as the
		/// file part GMultiMedia2 under PhotoName.
		/// </summary>
		public string Post(string Button, Dictionary<string, string> Changes = null, byte[] Photo = null, string PhotoName = "foto.png")
		{
			MultipartFormDataContent Form = new MultipartFormDataContent();
			Dictionary<string, string> Values = Fields();
			foreach (KeyValuePair<string, string> Change in Changes ?? new Dictionary<string, string>())
				Values[Change.Key] = Change.Value;
			// A submit button posts its own name only when it is the one pressed; here the value
			// is the name as well.
			Values[Button] = Button;
			foreach (KeyValuePair<string, string> Value in Values)
				Form.Add(new StringContent(Value.Value), Value.Key);
			if (Photo != null)
				Form.Add(new ByteArrayContent(Photo), "GMultiMedia2", PhotoName);
			HttpRequestMessage Request = new HttpRequestMessage(HttpMethod.Post, Url) { Content = Form };
			Request.Headers.Referrer = new Uri(Http.BaseAddress, Url);
			return Send(Request, Url);
		}

		private string Send(HttpRequestMessage Request, string Url)
		{
			// Recorded so that a later Post goes back to the page this request loaded.
			this.Url = Url;
			Response = Http.Send(Request);
			return Html = Response.Content.ReadAsStringAsync().Result;
		}

		// The value each input and select of the form would post now.
		public Dictionary<string, string> Fields()
		{
			Dictionary<string, string> Values = new Dictionary<string, string>();
			// Submit and file inputs are skipped, because only the pressed button and an attached
			// file are posted. An input without a value attribute gives "".
			foreach (Match Input in Regex.Matches(Html, "<input [^>]*>"))
				if (!Regex.IsMatch(Input.Value, "type=\"(submit|file)\""))
					Values[Attribute(Input.Value, "name")] = Attribute(Input.Value, "value");
			// A select takes the value of its first option containing "selected", or "" when no
			// option matches. Only selects whose name is the first attribute are found.
			foreach (Match Select in Regex.Matches(Html, "<select name=\"(\\w+)\".*?</select>", RegexOptions.Singleline))
				Values[Select.Groups[1].Value] = Attribute(Regex.Match(Select.Value, "<option [^>]*selected[^>]*>").Value, "value");
			return Values;
		}

		public string this[string Name]
		{
			// Throws KeyNotFoundException when the page has no such field.
			get { return Fields()[Name]; }
		}

		public string Options(string Name)
		{
			return Regex.Match(Html, "<select name=\"" + Name + "\".*?</select>", RegexOptions.Singleline).Value;
		}

		private static string Attribute(string Tag, string Name)
		{
			// The leading space keeps, for example, "name" from matching inside another attribute
			// name.
			return WebUtility.HtmlDecode(Regex.Match(Tag, " " + Name + "=\"([^\"]*)\"").Groups[1].Value);
		}

		public static object Sql(string Sql)
		{
			// Each call opens a new connection. ExecuteScalar returns the first column of the
			// first result set, and an INSERT yields no result set, so an INSERT followed by
			// SELECT gives the SELECT's value.
			using (MySqlConnection Connection = new MySqlConnection("Server=127.0.0.1;Port=3307;Database=galvorix;User ID=root;Password=;AllowUserVariables=true"))
			{
				Connection.Open();
				return new MySqlCommand(Sql, Connection).ExecuteScalar();
			}
		}

		// A member with the given columns (and a unique Nome); answers his RolMembro.
		public static int NewMember(string Columns = "", string Values = "")
		{
			// Columns and Values must each begin with a comma. For example, NewMember(", Bairro",
			// ", 'Centro'") runs INSERT INTO membros (Nome, Bairro) VALUES ('Membro 1a2b3c4d',
			// 'Centro'). LAST_INSERT_ID is read on the same connection, so it is this row's key.
			return Convert.ToInt32(Sql("INSERT INTO membros (Nome" + Columns + ") VALUES ('Membro " + Guid.NewGuid().ToString("N").Substring(0, 8) + "'" + Values + "); SELECT LAST_INSERT_ID();"));
		}
	}
}
