/*
 * Finds a Steam leaderboard by name and uploads the saved high score to it through Steamworks.NET
 * CallResult handles. Unity runs OnEnable before Start, so the handles exist before Start issues
 * the lookup. OnLeaderboardFind stores the leaderboard handle that UploadScore later needs. All of
 * this requires SteamManager.Initialized; when it is false, no handles are created and no lookup
 * is made.
 */
using UnityEngine;
using Steamworks;

public class Steam_Leaderboard_EX : MonoBehaviour 
{
    public string leaderboardName = "SteamHighScore";
    /// <summary>
    /// CallResult objects route each asynchronous Steam call's result to its handler. They must
    /// stay referenced until the result arrives.
    /// </summary>
    private CallResult<LeaderboardFindResult_t> m_LeaderboardFindResult;
    private CallResult<LeaderboardScoreUploaded_t> m_callResultUploadScore;

	SteamLeaderboard_t currentLeaderboard;

	void Start()
	{
		if(SteamManager.Initialized)
		{
			FindLeaderboard(leaderboardName);
		}
	}

    void OnEnable()
    {
         if (SteamManager.Initialized)
         {
            m_LeaderboardFindResult = CallResult<LeaderboardFindResult_t>.Create(OnLeaderboardFind);
            m_callResultUploadScore = CallResult<LeaderboardScoreUploaded_t>.Create(OnScoreUploadResult);
        }
    }

    void OnScoreUploadResult(LeaderboardScoreUploaded_t pCallback, bool failure)
    {
        // m_bSuccess is a byte flag where 0 means Steam rejected the upload. The failure flag
        // reports a failed call itself.
        if (pCallback.m_bSuccess == 0 || failure == true)
        {
            Debug.Log("There was an error uploading the LeaderboardScoreUploaded_t.");
        }
        else
        {
            Debug.Log("Score uploaded : " + pCallback.m_nScore);
        }
    }

	public void FindLeaderboard(string name)
	{
		SteamAPICall_t hSteamAPICall = SteamUserStats.FindLeaderboard(name);
		// Set binds this call's handle, so OnLeaderboardFind runs when the result is later
		// delivered, not when this method returns.
		m_LeaderboardFindResult.Set(hSteamAPICall);
	}

	void OnLeaderboardFind(LeaderboardFindResult_t pCallback, bool failure)
	{
		if(pCallback.m_bLeaderboardFound == 0)
		{
			Debug.Log("Leaderboard not found");
			return;
		}
		// Stored for UploadScore. A missing board leaves the field unchanged.
		currentLeaderboard = pCallback.m_hSteamLeaderboard;
	}

    void UploadScore()
    {
        // KeepBest makes Steam keep the higher of the stored and submitted scores. The null array
        // with count 0 sends no extra detail values.
        SteamAPICall_t hSteamAPICall = SteamUserStats.UploadLeaderboardScore(currentLeaderboard, ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, Data_Settings.highScoreSaved, null, 0);
        m_callResultUploadScore.Set(hSteamAPICall);
    }
}
