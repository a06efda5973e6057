/*
 * Holds the Chinese text table that Lang.setLanguage builds for the code "zh", chosen by a saved
 * code or a Chinese device language. initLang fills the inherited words dictionary with one entry
 * per UI key. Lang.getText reads it before trying the English table.
 */
using UnityEngine;

public class LangZh 	:  LangStore
{
	public LangZh () 
	{
	}

	/// <summary>
	/// Dictionary.Add throws on a key that is already present, so each key may appear only once. A
	/// new instance is created per setLanguage call, so this method runs once per dictionary.
	/// </summary>
	public override void initLang()
	{
		words.Add ("start", "开始");
		words.Add ("share", "分享");
		words.Add ("like", "按赞");
		words.Add ("gshare", "G+分享");
		words.Add ("rate", "给我");
		words.Add ("100_rubies", "100 颗红宝石");
		words.Add ("300_rubies", "300 颗红宝石");
		words.Add ("1000_rubies", "1000 颗红宝石");
		words.Add ("free_ruby", "免费红宝石");
		words.Add ("restore_purchase", "复原购买物品");
		words.Add ("share_for_10_rubies", "分享我们的游戏就能获得10颗红宝石");
		words.Add ("like_facebook_10_rubies", "按赞我们的面子书专页就能获得10颗红宝石");
		words.Add ("share_googleplus_10_rubies", "分享我们的G+就能获得10颗红宝石");
		words.Add ("rate_us_5_stars_10_rubies", "给我们5颗星评级就能获得10颗红宝石");
		words.Add ("10_seconds_more", "需要多10秒吗");
		words.Add ("next_level", "下一关");
		words.Add ("buy_now", "现在购买");
		words.Add ("welcome_to_lucky_shop", "欢迎来到我们的幸运商店。希望你会有美好的一天！");
		words.Add ("bomb_intro", "炸弹：摧毁所有东西！");
		words.Add ("lucky_leaf_intro", "幸运叶：将你所有的神秘盒子提升价值！");
		words.Add ("strength_intro", "力量：你会变得更强壮并更快速地拉更重的黄金！");
		words.Add ("gold_boost_intro", "黄金加强道具：黄金会提高150%的价值。");
		words.Add ("rock_boost_intro", "石头加强道具：石头价值翻倍！");
		words.Add ("diamond_boost_intro", "钻石加强道具：钻石会提高150%的价值。");
		words.Add ("extra_time_intro", "额外时间：你会获得额外15秒来淘更多黄金！");
		words.Add ("buy_any_to_remove_ads", "(*) 购买任何红宝石配套就能移除广告！");
		words.Add ("welcome_to_our_free_place", "欢迎来到我们的免费地区！");
		words.Add ("watch_video", "观看视频");
		words.Add ("5_rubies", "5颗红宝石");
		words.Add ("try_again", "再试一次");
		words.Add ("paused", "暂停");
		words.Add ("your_score", "你的分数");
		words.Add ("game_over", "游戏结束！");
		words.Add ("goal", "目标");
		words.Add ("level", "关卡");
		words.Add ("you_won", "Y你赢了！");
		words.Add ("thank_you", "谢谢你！");
		words.Add ("best_score", "最佳分数");
		words.Add ("gift_intro_text", "你有天赋+30免费的红宝石。\n请评价和审查我们的游戏得到它。");
		words.Add ("add_30_rubies", "+30 颗红宝石");
		words.Add ("thank_you_for_rubies", "非常感谢您！\n我给你30颗红宝石");
		// From here down the values are the same English text as in LangEn. Since these keys exist
		// in this table, getText returns them and never falls back for them.
		words.Add ("classic", "CLASSIC");
		words.Add ("challenge", "CHALLENGE");
		words.Add ("adventure", "ADVENTURE");
		// The caller fills {0} with the coin count and {1} with the seconds, since getText returns
		// the text as stored.
		words.Add ("collect_x_coins", "Collect {0} coins in {1} seconds");
		words.Add ("you_got_x_coins", "You got {0} coins in {1} seconds");
		words.Add ("you_need_x_coins", "You need {0} coins more to get over this level");
		words.Add ("level_cleared", "LEVEL CLEARED!");
		words.Add ("level_fail", "LEVEL FAIL!");
		words.Add ("daily_gift", "Daily Gift");
		words.Add ("daily_rewards", "DAILY REWARDS");
		words.Add ("claim_reward", "Claim Reward");
		words.Add ("day_num", "Day {0}");
		words.Add ("you_got_x_coins_rewards", "You got {0} rubies");
		words.Add ("close", "Close");
		words.Add ("return_in_x_to_claim", "Return in {0} To claim your rewards");
	}
}
