// Stand-in for the game's point server, which gives the points for a watched ad:
// answers each form POST of sn, id and ck with "sn|id|ck|code|value".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

public class PointServer {

	public const int AdPoints = 5;      //一次看完影片給的點數
	public const int DailyLimit = 3;    //每日可領的次數

	static Dictionary<string, int> claims = new Dictionary<string, int>();

	static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(args[0]);
		listener.Start();
		Console.WriteLine("Point server listening on " + args[0]);
		Serve(listener);
	}

	// Answers requests until the listener is stopped.
	public static void Serve(HttpListener listener)
	{
		while (listener.IsListening) {
			HttpListenerContext context;
			try {
				context = listener.GetContext();
			} catch (HttpListenerException) {
				return;
			}
			string body = new StreamReader(context.Request.InputStream).ReadToEnd();
			byte[] answer = Encoding.UTF8.GetBytes(Answer(body));
			context.Response.OutputStream.Write(answer, 0, answer.Length);
			context.Response.Close();
		}
	}

	static string Answer(string body)
	{
		Dictionary<string, string> form = new Dictionary<string, string>();
		foreach (string pair in body.Split('&')) {
			string[] kv = pair.Split('=');
			if (kv.Length == 2)
				form[WebUtility.UrlDecode(kv[0])] = WebUtility.UrlDecode(kv[1]);
		}
		string sn, id, ck;
		form.TryGetValue("sn", out sn);
		form.TryGetValue("id", out id);
		form.TryGetValue("ck", out ck);
		string head = sn + "|" + id + "|" + ck + "|";
		if (string.IsNullOrEmpty(sn) || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(ck))
			return head + "2|0";
		string key = DateTime.Today.ToString("yyyyMMdd") + "|" + id;
		int count;
		claims.TryGetValue(key, out count);
		if (count >= DailyLimit)
			return head + "3|" + DailyLimit;
		claims[key] = count + 1;
		return head + "1|" + AdPoints;
	}
}
