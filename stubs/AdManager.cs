// A plain stand-in for the ad, share and more-games services: it prints each call with its
// arguments. No video ever plays to its end here, so it grants no reward.
using System;

public class AdManager {

	public enum PageType { LC }
	public enum RewardType { Coins }

	public static AdManager instance = new AdManager();

	static void Print (string call, params object[] args) {
		Console.WriteLine("AdManager." + call + "(" + string.Join(", ", args) + ")");
	}

	public void FacebookShare (int id) { Print("FacebookShare", id); }
	public void ShowMoreGames () { Print("ShowMoreGames"); }
	public void RunActions (PageType page, int level, int reward) { Print("RunActions", page, level, reward); }
	public void ShowRewardVideo (int amount, RewardType type) { Print("ShowRewardVideo", amount, type); }
}
