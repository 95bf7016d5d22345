/*
 * Collects small page helpers: a list of key and message error pairs, text-box masks that SetMask
 * stores as attributes and ApplyMask later reads back, and helpers that put a file name into
 * session or into an image URL under the Fotos folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace COMPONENTS
{
	public class GeneralErrors : List<KeyValuePair<string, string>>
	{
		public void Add(string Key, string Message)
		{
			Add(new KeyValuePair<string, string>(Key, Message));
		}

		public void Add(GeneralErrors Errors)
		{
			AddRange(Errors);
		}
	}

	public static class Mask
	{
		public static void SetMask(TextBox Control, string Picture, int MaxLength, bool Numeric)
		{
			Control.Attributes["Mask"] = Picture;
			Control.Attributes["MaskType"] = Numeric ? "NUMBER" : "";
			Control.MaxLength = MaxLength;
			RadDatePicker Picker = Control as RadDatePicker;
			if (Picker != null)
				Picker.DateFormat = Picture == "99/99/99" ? "dd/MM/yy" : "dd/MM/yyyy";
		}

		// "NUMBER": digits with thousands points; "@!": upper case; else the digits fill the picture's 9s.
		public static string ApplyMask(string Value, string Picture, string Type)
		{
			string Digits = new string((Value ?? "").Where(char.IsDigit).ToArray());
			if (Picture == "@!")
				return (Value ?? "").ToUpper();
			if (Type == "NUMBER")
				return Digits == "" ? "" : long.Parse(Digits).ToString("#,##0", CultureInfo.GetCultureInfo("pt-BR"));
			StringBuilder Result = new StringBuilder();
			int Next = 0;
			// TakeWhile stops at the first picture character reached after the digits run out, so
			// any literals after the last digit are dropped. For example, digits "1234" with
			// picture "99-99-99" give "12-34".
			foreach (char c in Picture.TakeWhile(c => Next < Digits.Length))
				Result.Append(c == '9' ? Digits[Next++] : c);
			return Result.ToString();
		}
	}

	public static class MediaHandlerHelper
	{
		public const string Folder = "~/Fotos/";

		public static void PrepareMediaHandler(object Value, string Key, bool SaveAsFile, bool Encrypted)
		{
			HttpContext.Current.Session[Key + "FileName"] = Value;
		}
	}

	public static class ImageHelper
	{
		public static void PrepareImage(string Key, string FileName, Image Image)
		{
			Image.Visible = !string.IsNullOrEmpty(FileName);
			// The URL is set even when the name is empty; in that case the image is simply hidden.
			Image.ImageUrl = MediaHandlerHelper.Folder + FileName;
		}
	}
}
