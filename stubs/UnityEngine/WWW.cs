// Stand-in for the Unity engine's WWW and WWWForm: posts the form to the URL (an HTTP form POST) at once.
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace UnityEngine {

	public class WWWForm {
		internal NameValueCollection fields = new NameValueCollection();

		public void AddField(string fieldName, string value)
		{
			fields.Add(fieldName, value);
		}
	}

	public class WWW : IDisposable {
		public string text { get; private set; }
		public string error { get; private set; }

		public WWW(string url, WWWForm form)
		{
			try {
				using (WebClient client = new WebClient())
					text = Encoding.UTF8.GetString(client.UploadValues(url, "POST", form.fields));
			} catch (WebException e) {
				error = e.Message;
			}
		}

		/// <summary>
		/// This is empty here, while Unity's WWW frees its request.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
