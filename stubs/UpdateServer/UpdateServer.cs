// Stand-in for the vendor's update server: serves the files of one folder over HTTP on the
// loopback, as FormMain's update check asks for them (Settings.Updates_URL + "PityUpdate.txt",
// + "PityUpdate.exe"). GET of a path answers the file's bytes, or 404 when there is no such file.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
	public class FolderServer
	{
		private readonly string m_folder;
		private readonly HttpListener m_listener = new HttpListener();
		private Thread m_thread;

		public FolderServer(string folder, string prefix)
		{
			m_folder = Path.GetFullPath(folder);
			m_listener.Prefixes.Add(prefix);
		}

		public void Start()
		{
			m_listener.Start();
			m_thread = new Thread(Serve);
			m_thread.IsBackground = true;
			m_thread.Start();
		}

		public void Stop()
		{
			m_listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = m_listener.GetContext();
				}
				catch (Exception)
				{
					// Stop() closed the listener.
					return;
				}
				Answer(context);
			}
		}

		private void Answer(HttpListenerContext context)
		{
			string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
			string file = Path.Combine(m_folder, name);
			HttpListenerResponse response = context.Response;
			if (name.Length > 0 && File.Exists(file))
			{
				byte[] bytes = File.ReadAllBytes(file);
				response.StatusCode = 200;
				response.ContentLength64 = bytes.Length;
				response.OutputStream.Write(bytes, 0, bytes.Length);
			}
			else
			{
				response.StatusCode = 404;
			}
			Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, response.StatusCode);
			response.Close();
		}
	}

	public static class Program
	{
		/// <summary>
		/// UpdateServer.exe [folder] [prefix]: serves the folder (default: the current one) at the
		/// prefix (default http://127.0.0.1:8765/) until the process is ended.
		/// </summary>
		public static void Main(string[] args)
		{
			string folder = args.Length > 0 ? args[0] : ".";
			string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8765/";
			FolderServer server = new FolderServer(folder, prefix);
			server.Start();
			Console.WriteLine("Serving {0} at {1}", Path.GetFullPath(folder), prefix);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
