/*
 * Gives each LeaderboardSns value a production ID and a sandbox ID through two switches; only
 * HighScore has IDs, and every other value yields 0.
 */
using UnityEngine;

public static class LeaderboardSnsExt
{
	/// <summary>
	/// プロダクションIDの取得
	/// </summary>
	public static int GetProductionID(this LeaderboardSns no)
	{
		switch(no)
		{
		case LeaderboardSns.HighScore:	return 10000336;
		}

		return 0;
	}

	/// <summary>
	/// サンドボックスIDの取得
	/// </summary>
	public static int GetSandboxID(this LeaderboardSns no)
	{
		switch(no)
		{
		case LeaderboardSns.HighScore:	return 627;
		}
		
		return 0;
	}


}
