/*
 * Loads scenes by build index, where next and prev load the current index plus or minus one, loads
 * a scene by name through chooseLevel, or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {
	int loadedlevel;
	//Load next level, the prev level by incrementing the scene number

	public void nextLevel()

	{
		// Read again on each call because every load changes the current index.
		loadedlevel = Application.loadedLevel;
		Debug.Log (loadedlevel);
		Application.LoadLevel (loadedlevel + 1);
	}
	public void prevLevel()
	{
		loadedlevel = Application.loadedLevel;
		Debug.Log (loadedlevel);
		Application.LoadLevel (loadedlevel - 1);

	}
	public void chooseLevel(string levelString)
	{
		Application.LoadLevel (levelString);
	}
	public void quit()
	{
		Debug.Log ("Quitting Game...");
		Application.Quit ();
	}
}
