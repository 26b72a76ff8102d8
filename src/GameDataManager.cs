using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads the save (GameData as plain XML in Application.persistentDataPath) on Awake and writes it on Save.
/// </summary>
public class GameDataManager : MonoBehaviour {
	public GameData gameData;
	static XmlSerializer serializer = new XmlSerializer(typeof(GameData));

	static string FilePath {
		get { return Path.Combine(Application.persistentDataPath, "GameData.xml"); }
	}

	void Awake() {
		if (File.Exists(FilePath)) {
			using (FileStream stream = File.OpenRead(FilePath))
				gameData = (GameData)serializer.Deserialize(stream);
		} else {
			gameData = new GameData();
		}
	}

	public void Save() {
		gameData.found = true;
		using (FileStream stream = File.Create(FilePath))
			serializer.Serialize(stream, gameData);
	}
}
