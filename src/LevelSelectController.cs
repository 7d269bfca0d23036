/*
 * Builds the level-select buttons from saved progress. Unlocked buttons show the room name and
 * start the game at that room; locked ones show "?" and are disabled.
 */
using UnityEngine;

public class LevelSelectController : MonoBehaviour {
	public GameState GameState;
	public GameObject GamePanel;
	public GameObject TitlePanel;

	void Start () {
		UnityEngine.UI.Button[] buttons=gameObject.GetComponentsInChildren<UnityEngine.UI.Button>();
		// The default is -2 when nothing is saved, and a stored -1 also fails the i<=completed
		// test for every button, so all buttons stay locked.
		int completed=PlayerPrefs.GetInt(GameState.COMPLETED_LEVELS, -2);
		// Button i stands for room i+1; the Intro and the Outro have none.
		for(int i=0; i<GameState.Rooms.Count-2; i++){
			if(i<=completed){
				buttons[i].GetComponentInChildren<UnityEngine.UI.Text>().text=GameState.Rooms[i+1].Name;
				// A copy of i for the closure; otherwise every handler would see the loop's final
				// value.
				int j=i;
				buttons[i].onClick.AddListener(() => {
					// The ChangeRoom inside OnGameStart then increments this, so button j starts
					// room j+1.
					GameState.CurrentRoomId=j;
					GamePanel.SetActive(true);
					this.gameObject.SetActive(false);
					GameState.OnGameStart();
				});
			}
			else{
				buttons[i].GetComponentInChildren<UnityEngine.UI.Text>().text="?";
				buttons[i].enabled=false;
			}
		}
	}

	public void Back(){
		gameObject.SetActive(false);
		TitlePanel.SetActive(true);
	}
}
