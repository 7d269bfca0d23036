/*
 * Title-screen actions: start a new game from the current room index (initially -1, which leads to
 * the intro) or open level select.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {
	public GameObject TitlePanel;
	public GameObject GamePanel;
	public GameObject LevelSelect;

	public void DoStartGame(){
		GamePanel.SetActive (true);
		TitlePanel.SetActive (false);
		Singleton<GameState>.Instance.OnGameStart();
	}

	public void LoadLevelSelect(){
		LevelSelect.SetActive (true);
		TitlePanel.SetActive (false);
	}
}
