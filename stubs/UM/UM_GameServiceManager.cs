// Stand-in for the mobile services plugin's player connection and leaderboards: no game service,
// the best score of each board is kept in memory and logged.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> where T : new()
{
    public static T instance = new T();
    public static T Instance => instance;
}

public class ISN_Singleton<T> : SA_Singleton<T> where T : new() { }

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public class UM_GameServiceManager
{
    public static event Action OnPlayerConnected;
    readonly Dictionary<string, int> bestScores = new Dictionary<string, int>();

    public UM_ConnectionState ConnectionSate { get; private set; }
    public bool IsConnected => ConnectionSate == UM_ConnectionState.CONNECTED;

    public void Connect()
    {
        if (IsConnected) return;
        ConnectionSate = UM_ConnectionState.CONNECTED;
        Debug.Log("Player connected");
        OnPlayerConnected?.Invoke();
    }

    public void SubmitScore(string board, int score)
    {
        bestScores[board] = Math.Max(score, bestScores.GetValueOrDefault(board, score));
        Debug.Log("Score " + score + " sent to " + board);
    }

    public void ShowLeaderBoardsUI()
    {
        Debug.Log("Leaderboards:");
        foreach (var board in bestScores) Debug.Log(board.Key + ": best " + board.Value);
    }
}
