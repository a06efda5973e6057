/*
 * Holds the English text table. Lang.setLanguage uses it for "en" or any unrecognised code, and
 * always builds it a second time as the fallback that Lang.getText checks when the chosen table
 * lacks a key. initLang fills the inherited words dictionary with one entry per UI key.
 */
using UnityEngine;

public class LangEn :  LangStore
{
	public LangEn () 
	{
	}

	/// <summary>
	/// When English is chosen, setLanguage fills two separate instances of this class, one for each
	/// role. Each instance starts with an empty dictionary, so entries from the other instance
	/// cannot collide with these. Add still throws on a key listed twice in this method.
	/// </summary>
	public override void initLang()
	{
		// A key that is here but missing from another table still appears, in English, through the
		// fallback. A key missing here as well makes getText return "Unknown".
		words.Add ("start", "PLAY");
		words.Add ("share", "Share");
		words.Add ("like", "Like");
		words.Add ("gshare", "G+ Share");
		words.Add ("rate", "Rate");

		words.Add ("100_rubies", "100 rubies");
		words.Add ("300_rubies", "300 rubies");
		words.Add ("1000_rubies", "1000 rubies");
		words.Add ("free_ruby", "Free ruby");
		words.Add ("restore_purchase", "RESTORE PURCHASE");

		words.Add ("share_for_10_rubies", "Share our game for 10 rubies");
		words.Add ("like_facebook_10_rubies", "Like our facebook page for 10 rubies");
		words.Add ("share_googleplus_10_rubies", "Share us on Google+ for 10 rubies");
		words.Add ("rate_us_5_stars_10_rubies", "Rate us 5 stars  for 10 rubies");


		words.Add ("10_seconds_more","10 seconds more?");
		words.Add ("next_level", "Next Level");
		words.Add ("buy_now", "Buy Now");
		words.Add ("welcome_to_lucky_shop","Welcome to our Lucky Shop. Hope you got a great day!");
		words.Add ("bomb_intro","Bomb: to destroy anything you need!");
		words.Add ("lucky_leaf_intro","Lucky Leaf: make all of mystery box higher value!");
		words.Add ("strength_intro","Strength: you will be stronger to pull any heavy gold faster!");
		words.Add ("gold_boost_intro","Gold Boost: Gold will get 150% value!");
		words.Add ("rock_boost_intro","Rock Boost: Rock will get double value!");
		words.Add ("diamond_boost_intro","Diamond Boost: Diamond will get 150% value!");
		words.Add ("extra_time_intro","Time Extra: You will get 15 seconds more to take more gold!");
		words.Add ("buy_any_to_remove_ads","(*) Buy any ruby pack will include REMOVE ADS!");
		words.Add ("welcome_to_our_free_place","Welcome to our FREE PLACE!");
		words.Add ("watch_video","Watch Video");
		words.Add ("5_rubies","5 rubies");
		words.Add ("try_again", "Try Again");
		words.Add ("paused", "PAUSED");
		words.Add ("your_score", "Your Score");
		words.Add ("game_over", "GAME OVER!");
		words.Add ("goal", "GOAL");
		words.Add ("level", "LEVEL");
		words.Add ("you_won", "YOU WON!");
		words.Add ("thank_you", "Thank you!");
		words.Add ("best_score", "Best Score");
		words.Add ("gift_intro_text", "You have a gift +30 FREE rubies.\nPlease rate and review our game to get it.");
		words.Add ("add_30_rubies", "+30 rubies");
		words.Add ("thank_you_for_rubies", "Thank you very much!\nYou got +30 rubies");
		words.Add ("classic", "CLASSIC");
		words.Add ("challenge", "CHALLENGE");
		words.Add ("adventure", "ADVENTURE");
		// getText does not fill the numbered placeholders. The caller formats them with the coin
		// count as the first argument and the seconds as the second.
		words.Add ("collect_x_coins", "Collect {0} coins in {1} seconds");
		words.Add ("you_got_x_coins", "You got {0} coins in {1} seconds");
		words.Add ("you_need_x_coins", "You need {0} coins more to get over this level");
		words.Add ("level_cleared", "LEVEL CLEARED!");
		words.Add ("level_fail", "LEVEL FAIL!");
		words.Add ("daily_gift", "Daily Gift");
		words.Add ("daily_rewards", "DAILY REWARDS");
		words.Add ("claim_reward", "Claim Reward");
		// Takes one argument, so passing 3 gives Day 3.
		words.Add ("day_num", "Day {0}");
		words.Add ("you_got_x_coins_rewards", "You got {0} rubies");
		words.Add ("close", "Close");
		words.Add ("return_in_x_to_claim", "Return in {0} To claim your rewards");
	}
}
