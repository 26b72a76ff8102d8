using UnityEngine;

// Reads a comma-separated table from a text file in Resources; row 0 is the header.
public class LoadTxt : MonoBehaviour {
	public string fileName = "BannedWords";
	string[][] rows;

	// Loaded in Awake so the table is ready before other scripts' Start and clicks.
	void Awake(){
		TextAsset asset = Resources.Load(fileName) as TextAsset;
		string[] lines = asset.text.Trim().Split('\n');
		rows = new string[lines.Length][];
		for (int i = 0; i < lines.Length; i++)
			rows[i] = lines[i].TrimEnd('\r').Split(',');
	}

	public int GetSize(){
		return rows.Length;
	}

	// "" where the table has no such row or column.
	public string GetDataByRowAndCol(int row, int col){
		if (row < 0 || row >= rows.Length || col < 0 || col >= rows[row].Length)
			return "";
		return rows[row][col];
	}
}
