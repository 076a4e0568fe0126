/*
 * Connects to the game service on Awake and opens the leaderboard UI once a player is connected,
 * either at once or through the OnPlayerConnected event, which OnDestroy unhooks.
 */
using UnityEngine;

public class UM_GameServiceExample : MonoBehaviour {

    int hiScore=100;
	
    void Awake () {
		SA_Singleton<UM_GameServiceManager>.Instance.Connect();
		
		UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
		
		// An already-connected state is handled directly here.
		if(SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate == UM_ConnectionState.CONNECTED) {
			OnPlayerConnected();
		}

		SA_Singleton<UM_GameServiceManager>.Instance.Connect();
	}

	public void showLeaderboards()
	{
			if(!SA_Singleton<UM_GameServiceManager>.Instance.IsConnected) {
				SA_Singleton<UM_GameServiceManager>.Instance.Connect();
			}

			SA_Singleton<UM_GameServiceManager>.instance.ShowLeaderBoardsUI();
	}
	public void submitScore(int hiScore)
	{
		// The parameter hides the hiScore field, so the field's 100 is not sent.
		SA_Singleton<UM_GameServiceManager>.instance.SubmitScore("leaderboard", hiScore);
	}
	
	private void OnPlayerConnected() {
		showLeaderboards();
	}

	void OnDestroy() {
		UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
	}
}
