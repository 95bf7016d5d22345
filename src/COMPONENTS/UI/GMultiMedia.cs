using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace COMPONENTS.UI
{
	// File upload: a posted file waits in the temp folder, named in the session, until the save moves it.
	public class GMultiMedia : WebControl
	{
		public string SessionHandlerObjectName { get; set; }
		public bool SaveAsFile { get; set; }
		public bool EncryptedFile { get; set; }

		public GMultiMedia() : base(HtmlTextWriterTag.Input)
		{
		}

		private string FileName
		{
			get { return (string)Page.Session[SessionHandlerObjectName + "FileName"]; }
		}

		private string TempFile
		{
			get { return Path.Combine(Path.GetTempPath(), FileName); }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			HttpPostedFile File = Page.Request.Files[UniqueID];
			if (File != null && File.ContentLength > 0)
			{
				Page.Session[SessionHandlerObjectName + "FileName"] = Guid.NewGuid().ToString("N") + Path.GetExtension(File.FileName);
				File.SaveAs(TempFile);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.Form.Enctype = "multipart/form-data";
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			base.AddAttributesToRender(writer);
		}

		public void SaveFile()
		{
			if (!string.IsNullOrEmpty(FileName) && File.Exists(TempFile))
			{
				string Folder = Page.Server.MapPath(MediaHandlerHelper.Folder);
				Directory.CreateDirectory(Folder);
				File.Move(TempFile, Path.Combine(Folder, FileName));
			}
		}

		public void DeleteFile()
		{
			if (!string.IsNullOrEmpty(FileName))
				File.Delete(TempFile);
		}
	}
}
