/*
 * Holds the Thai text table that Lang.setLanguage builds for the code "th", chosen by a saved code
 * or a Thai device language. initLang fills the inherited words dictionary with one entry per UI
 * key. Lang.getText returns an entry from here when the key exists, and tries the English table
 * only when it does not.
 */
using UnityEngine;

public class LangTh 	:  LangStore
{
	public LangTh () 
	{
	}

	/// <summary>
	/// Dictionary.Add throws when a key is added twice, so each key may appear once. setLanguage
	/// creates a new instance each time, so this method runs only once on any given dictionary.
	/// </summary>
	public override void initLang()
	{
		words.Add ("start", "เริ่ม");
		words.Add ("share", "แบ่งปัน");
		words.Add ("like", "ถูกใจ");
		// This value is identical to the one for share, so labels bound to either key show the
		// same text.
		words.Add ("gshare", "แบ่งปัน");
		words.Add ("rate", "ให้คะแนน");
		words.Add ("100_rubies", "ทับทิม 100 เม็ด");
		words.Add ("300_rubies", "ทับทิม 300 เม็ด");
		words.Add ("1000_rubies", "ทับทิม 1000 เม็ด");
		words.Add ("free_ruby", "ทับทิมฟรี");
		words.Add ("restore_purchase", "กู้คืนสิ่งที่เคยซื้อ");
		words.Add ("share_for_10_rubies", "แชร์เกมของเราและรับทับทิม 10 เม็ด");
		words.Add ("like_facebook_10_rubies", "กดถูกใจหน้า Facebook ของเราและรับทับทิม 10 เม็ด");
		words.Add ("share_googleplus_10_rubies", "แชร์เราลง Google+ และรับทับทิม 10 เม็ด");
		words.Add ("rate_us_5_stars_10_rubies", "ให้คะแนนเรา 5 ดาวและรับทับทิม 10 เม็ด");

		words.Add ("10_seconds_more","อีก 10 วินาทีไหม?");
		words.Add ("next_level", "ด่านต่อไป");
		words.Add ("buy_now", "ซื้อตอนนี้");
		words.Add ("welcome_to_lucky_shop","ยินดีต้องรับสู่ร้านโชคดีของเรา หวังว่าวันนี้จะเป็นวันที่ดีนะ!");
		words.Add ("bomb_intro","ระเบิด: พังทุกสิ่งที่คุณต้องการ!");
		words.Add ("lucky_leaf_intro","ใบไม้นำโชค: ทำให้กล่องลึกลับมีมูลค่าเพิ่มขึ้น!");
		words.Add ("strength_intro","ความแข็งแรง: คุณจะแข็งแรงขึ้น และดึงของหนักได้เร็วขึ้น!");
		words.Add ("gold_boost_intro","Gold Boost: ทองมีมูลค่าเพิ่มขึ้น 150%!");
		words.Add ("rock_boost_intro","Rock Boost: หินมีมูลค่าเพิ่มขึ้น 2 เท่า");
		words.Add ("diamond_boost_intro","Diamond Boost: เพชรมีมูลค่าเพิ่มขึ้น 150%!");
		words.Add ("extra_time_intro","เวลาพิเศษ: คุณมีเวลาเพิ่มขึ้น 15 วินาที!");
		words.Add ("buy_any_to_remove_ads","(*) การซื้อทับทิมจะรวมไปถึงการเอาโฆษณาออก!");
		words.Add ("welcome_to_our_free_place","ยินดีต้อนรับสู่ Free Place!");
		words.Add ("watch_video","ดูวิดีโอ");
		words.Add ("5_rubies","ทับทิม 5 เม็ด");
		words.Add ("try_again", "ลองใหม่");
		words.Add ("paused", "หยุด");
		words.Add ("your_score", "คะแนนของคุณ");
		words.Add ("game_over", "จบเกม!");
		words.Add ("goal", "เป้าหมาย");
		words.Add ("level", "ด่าน");
		words.Add ("you_won", "คุณชนะ!");
		words.Add ("thank_you", "ขอบคุณ!");
		words.Add ("best_score", "คะแนนสูงสุด");
		// From here down the values are the same English text as in LangEn. Because these keys are
		// present, getText returns these values and the fallback is never used for them.
		words.Add ("gift_intro_text", "You have a gift +30 FREE rubies.\nPlease rate and review our game to get it.");
		words.Add ("add_30_rubies", "+30 rubies");
		words.Add ("thank_you_for_rubies", "Thank you very much!\nYou got +30 rubies");
		words.Add ("classic", "CLASSIC");
		words.Add ("challenge", "CHALLENGE");
		words.Add ("adventure", "ADVENTURE");
		// Placeholders stay unfilled after getText. The caller passes the coin count for {0} and
		// the seconds for {1}, so 50 and 30 give Collect 50 coins in 30 seconds.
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
		// This is the last entry. A key that is in LangEn but not in this table shows its English
		// text.
		words.Add ("return_in_x_to_claim", "Return in {0} To claim your rewards");
	}
}
