using System;
using System.IO;

namespace PeldeZo
{
	/// <summary>
	/// The location's UUID: a Guid made on the first call ever and kept in the user's application
	/// data folder, so every call and every run returns the same text.
	/// </summary>
	public static class Util
	{
		private static readonly object uuidLock = new object();

		private static string uuid;

		public static string getUUID()
		{
			lock (uuidLock)
			{
				if (uuid == null)
				{
					string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PeldeZo", "location.uuid");
					if (!File.Exists(file))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(file));
						File.WriteAllText(file, Guid.NewGuid().ToString());
					}
					uuid = File.ReadAllText(file).Trim();
				}
				return uuid;
			}
		}
	}
}
