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

		// The photo folder is served by the site: only an image's extension is kept, so no upload runs as a page there.
		private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

		// The name the session held before this request's upload: a failed save gives it back.
		private string FileNameBeforeUpload;

		public GMultiMedia() : base(HtmlTextWriterTag.Input)
		{
		}

		private string FileName
		{
			get { return (string)Page.Session[SessionHandlerObjectName + "FileName"]; }
			set { Page.Session[SessionHandlerObjectName + "FileName"] = value; }
		}

		private string TempFile
		{
			// Path.Combine throws while FileName is null, so callers test FileName first.
			get { return Path.Combine(Path.GetTempPath(), FileName); }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			HttpPostedFile File = Page.Request.Files[UniqueID];
			// Read before an upload replaces the session name, so DeleteFile can put the earlier
			// name back.
			FileNameBeforeUpload = FileName;
			if (File != null && File.ContentLength > 0)
			{
				string Extension = Path.GetExtension(File.FileName).ToLowerInvariant();
				// The client's name never reaches the disk: "a.PNG" is saved as 32 hex digits plus
				// ".png", and "a.aspx" gets no extension at all.
				FileName = Guid.NewGuid().ToString("N") + (Array.IndexOf(ImageExtensions, Extension) >= 0 ? Extension : "");
				File.SaveAs(TempFile);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// Without multipart encoding the browser posts only the file's name, and Request.Files
			// stays empty.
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
			// A second save in the same session finds the temp file already moved, so nothing is
			// moved twice.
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
			FileName = FileNameBeforeUpload;
		}
	}
}
