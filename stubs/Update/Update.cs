// Stand-in for the vendor's installer program update.exe, which FormMain.StartUpdate runs from
// the install folder after the main window has closed. It installs nothing: it reports what it
// was asked to install (the updates/PityUpdate.exe beside it and its arguments) on standard
// output and appends the same line to update.log beside it.
using System;
using System.IO;

namespace Update
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			string package = Path.Combine(Path.Combine(folder, "updates"), "PityUpdate.exe");
			string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} update: {1} ({2}); arguments: [{3}]",
				DateTime.Now,
				package,
				File.Exists(package) ? new FileInfo(package).Length + " bytes" : "missing",
				string.Join(" ", args));
			Console.WriteLine(line);
			File.AppendAllText(Path.Combine(folder, "update.log"), line + Environment.NewLine);
			return File.Exists(package) ? 0 : 1;
		}
	}
}
