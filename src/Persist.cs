using System.IO;
using UnityEngine;

public class Persist
{
	public static void writeStringToFilePersistJust(string str, string filename)
	{
		// Writes into the persistent data folder, making it when missing; an older file is replaced.
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(Path.Combine(Application.persistentDataPath, filename), str);
	}
}
