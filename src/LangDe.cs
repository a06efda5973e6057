/*
 * Holds the German text table that Lang.setLanguage creates for the code "de", chosen by a saved
 * code or a German device language. initLang fills the inherited words dictionary with one entry
 * per UI key, and Lang.getText reads it before trying the English table. Lookup is by exact
 * string, so every key must match the one used in LangEn and in Lang.strKey.
 */
using UnityEngine;

public class LangDe 	:  LangStore
{
	public LangDe () 
	{
	}

	/// <summary>
	/// Dictionary.Add throws on a key that is already present, so each key may appear only once.
	/// Calling initLang twice on the same instance would also throw, but setLanguage creates a new
	/// instance on every call.
	/// </summary>
	public override void initLang()
	{
		words.Add ("start","START");
		words.Add ("share","Teilen");
		words.Add ("like","Like");
		words.Add ("gshare","G+ Teilen");
		words.Add ("rate","Rate");
		words.Add ("100_rubies","100 Rubine");
		words.Add ("300_rubies","300 Rubine");
		words.Add ("1000_rubies","1000 Rubine");
		words.Add ("free_ruby","Kostenloser Rubin");
		words.Add ("restore_purchase","KAUF WIEDERHERSTELLEN");
		words.Add ("share_for_10_rubies","Teile unser Spiel für 10 Rubine");
		words.Add ("like_facebook_10_rubies","Like unsere Facebookseite für 10 Rubine");
		words.Add ("share_googleplus_10_rubies","Teile uns auf Google+ für 10 Rubine");
		words.Add ("rate_us_5_stars_10_rubies","Bewerte uns mit 5 Sternen für 10 Rubine");
		words.Add ("10_seconds_more","10 weitere Sekunden?");
		words.Add ("next_level","Nächstes Level");
		words.Add ("buy_now","Jetzt Kaufen");
		words.Add ("welcome_to_lucky_shop","Willkommen zu unserem Lucky Shop.Wir hoffen, dass du einen schönen Tag hast!");
		words.Add ("bomb_intro","Bombe: um zu zerstören, was auch immer du brauchst!");
		words.Add ("lucky_leaf_intro","Glücksblatt: mache alle geheimnisvollen Boxen wertvoller!");
		words.Add ("strength_intro","Stärke: du wirst stärker sein und schweres Gold schneller anziehen können!");
		words.Add ("gold_boost_intro","Gold Boost: Gold wird 150% an Wert haben!");
		words.Add ("rock_boost_intro","Felsen Boost: Felsen wird doppelten Wert haben!");
		words.Add ("diamond_boost_intro","Diamant Boost: Diamant wird 150% an Wert haben!");
		words.Add ("extra_time_intro","Extra Zeit: Du wirst 15 Sekunden mehr für mehr Gold bekommen!");
		words.Add ("buy_any_to_remove_ads","(*) Jegliches Rubin-Paket wird WERBEANZEIGEN ENTFERNEN beinhalten!");
		words.Add ("welcome_to_our_free_place","Willkommen zu unserem FREE PLACE!");
		words.Add ("watch_video","Video ansehen");
		words.Add ("5_rubies","5 Rubine");
		words.Add ("try_again", "TErneut versuchen");
		words.Add ("paused", "PAUSIERT");
		words.Add ("your_score", "Deine Punktzahl");
		words.Add ("game_over", "SPIEL VORBEI!");
		words.Add ("goal", "TREFFER");
		words.Add ("level", "LEVEL");
		words.Add ("you_won", "DU HAST GEWONNEN!");
		words.Add ("thank_you", "Danke!");
		words.Add ("best_score", "Beste Punktzahl");
		// From here down the values are the same English text as in LangEn. Because these keys
		// exist in this table, getText returns these values and never reaches the fallback.
		// Showing German text means changing the value here.
		words.Add ("gift_intro_text", "You have a gift +30 FREE rubies.\nPlease rate and review our game to get it.");
		words.Add ("add_30_rubies", "+30 rubies");
		words.Add ("thank_you_for_rubies", "Thank you very much!\nYou got +30 rubies");
		words.Add ("classic", "CLASSIC");
		words.Add ("challenge", "CHALLENGE");
		words.Add ("adventure", "ADVENTURE");
		// getText returns the text with {0} and {1} still in it, so the caller must fill them in
		// order, coins first and then seconds. For example, 50 and 30 give Collect 50 coins in 30
		// seconds.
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
