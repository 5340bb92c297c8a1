/// <summary>
/// Groups achievement and leaderboard identifier strings as compile-time constants, so callers
/// refer to them by name instead of repeating string literals.
/// </summary>
public static class GPGSIds
{
	/// <summary>
	/// Because these are const, their values are copied into every assembly that uses them, so
	/// changing one requires recompiling those callers.
	/// </summary>
	public const string achievement_master_mp = "YOUR_ACHIEVEMENT_ID_MASTER_MP";
	public const string achievement_master = "YOUR_ACHIEVEMENT_ID_MASTER";
	public const string achievement_advanced = "YOUR_ACHIEVEMENT_ID_ADVANCED";
	public const string achievement_pro = "YOUR_ACHIEVEMENT_ID_PRO";
	/// <summary>
	/// Names ending in _mp form a parallel set beside the plain rookie, pro, advanced and master
	/// entries.
	/// </summary>
	public const string achievement_rookie_mp = "YOUR_ACHIEVEMENT_ID_ROOKIE_MP";
	public const string achievement_rookie = "YOUR_ACHIEVEMENT_ID_ROOKIE";
	public const string achievement_pro_mp = "YOUR_ACHIEVEMENT_ID_PRO_MP";
	public const string achievement_advanced_mp = "YOUR_ACHIEVEMENT_ID_ADVANCED_MP";
	/// <summary>
	/// League achievements run from 2 through 10 with no league_1 constant.
	/// </summary>
	public const string achievement_league_2 = "YOUR_ACHIEVEMENT_ID_LEAGUE_2";
	public const string achievement_league_3 = "YOUR_ACHIEVEMENT_ID_LEAGUE_3";
	public const string achievement_league_4 = "YOUR_ACHIEVEMENT_ID_LEAGUE_4";
	public const string achievement_league_5 = "YOUR_ACHIEVEMENT_ID_LEAGUE_5";
	public const string achievement_league_6 = "YOUR_ACHIEVEMENT_ID_LEAGUE_6";
	public const string achievement_league_7 = "YOUR_ACHIEVEMENT_ID_LEAGUE_7";
	public const string achievement_league_8 = "YOUR_ACHIEVEMENT_ID_LEAGUE_8";
	public const string achievement_league_9 = "YOUR_ACHIEVEMENT_ID_LEAGUE_9";
	public const string achievement_league_10 = "YOUR_ACHIEVEMENT_ID_LEAGUE_10";
	public const string achievement_upgrade = "YOUR_ACHIEVEMENT_ID_UPGRADE";
	public const string achievement_custom = "YOUR_ACHIEVEMENT_ID_CUSTOM";
	/// <summary>
	/// Reward tiers are numbered with Roman numerals i to vi.
	/// </summary>
	public const string achievement_rewards_i = "YOUR_ACHIEVEMENT_ID_REWARDS_I";
	public const string achievement_rewards_ii = "YOUR_ACHIEVEMENT_ID_REWARDS_II";
	public const string achievement_rewards_iii = "YOUR_ACHIEVEMENT_ID_REWARDS_III";
	public const string achievement_rewards_iv = "YOUR_ACHIEVEMENT_ID_REWARDS_IV";
	public const string achievement_rewards_v = "YOUR_ACHIEVEMENT_ID_REWARDS_V";
	public const string achievement_rewards_vi = "YOUR_ACHIEVEMENT_ID_REWARDS_VI";
	/// <summary>
	/// The single leaderboard constant in the class.
	/// </summary>
	public const string leaderboard_cups = "YOUR_LEADERBOARD_ID_CUPS";
}
