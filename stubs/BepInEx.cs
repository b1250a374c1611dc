// Stand-in for the BepInEx mod loader.
using System;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;

namespace BepInEx
{
	public class BepInPlugin : Attribute
	{
		public string GUID;

		public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; }
	}

	public class BepInDependency : Attribute
	{
		public BepInDependency(string DependencyGUID, string MinimumDependencyVersion) { }
	}

	public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
	{
		public ConfigFile Config;
		protected ManualLogSource Logger = new ManualLogSource();

		protected BaseUnityPlugin()
		{
			Config = new ConfigFile(Path.Combine("BepInEx", "config", GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg"));
		}
	}

	public class ManualLogSource
	{
		public void LogInfo(object data) => Console.WriteLine(data);
	}
}

namespace BepInEx.Configuration
{
	public class ConfigEntry<T>
	{
		public T Value;
	}

	public class ConfigFile
	{
		private readonly string path;

		public ConfigFile(string path)
		{
			this.path = path;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.AppendAllText(path, "");
		}

		// Writes the entry when the file lacks it.
		public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
		{
			string value = null, current = null;
			foreach (var line in File.ReadAllLines(path))
				if (line.StartsWith("[")) current = line;
				else if (current == $"[{section}]" && line.StartsWith(key + " = ")) value = line.Substring(key.Length + 3);
			if (value == null) File.AppendAllText(path, $"[{section}]\n## {description}\n{key} = {value = defaultValue.ToString()}\n\n");
			return new ConfigEntry<T> { Value = (T)Convert.ChangeType(value, typeof(T)) };
		}
	}
}
