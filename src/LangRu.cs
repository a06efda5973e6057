/*
 * Holds the Russian text table that Lang.setLanguage builds for the code "ru", chosen by a saved
 * code or a Russian device language. initLang fills the inherited words dictionary with one entry
 * per UI key, and Lang.getText reads it before trying the English fallback. Keys must match LangEn
 * and Lang.strKey exactly, because lookup is by exact string.
 */
using UnityEngine;

public class LangRu 	:  LangStore
{
	public LangRu () 
	{
	}

	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so each key may appear once. Running initLang
	/// twice on one instance would also throw, but setLanguage creates a new instance on every
	/// call.
	/// </summary>
	public override void initLang()
	{
		words.Add ("start", "СТАРТ");
		words.Add ("share", "Поделиться");
		words.Add ("like", "Мне нравится");
		words.Add ("gshare", "Рассказать в G+ ");
		words.Add ("rate", "Ставка");
		words.Add ("100_rubies", "100 рубинов");
		words.Add ("300_rubies", "300 рубинов");
		words.Add ("1000_rubies", "1000 рубинов");
		words.Add ("free_ruby", "Бесплатный рубин");
		words.Add ("restore_purchase", "ВОССТАНОВИТЬ ПОКУПКИ");
		words.Add ("share_for_10_rubies", "Расскажите о нашей игре за 10 рубинов");
		words.Add ("like_facebook_10_rubies", "Поставьте лайк в Фейсбуке за 10 рубинов");
		words.Add ("share_googleplus_10_rubies", "Расскажите о нас в Google+ за 10 рубинов");
		words.Add ("rate_us_5_stars_10_rubies", "Поставьте нам 5 звезд за 10 рубинов");
		words.Add ("10_seconds_more","Нужно еще 10 секунд?");
		words.Add ("next_level", "Следующий уровень");
		words.Add ("buy_now", "Купить сейчас");
		words.Add ("welcome_to_lucky_shop","Приветствуем вас в нашем счастливом магазине. Надеемся, что у вас все отлично!");
		words.Add ("bomb_intro","Бомба: уничтожьте все, что вам мешает!");
		words.Add ("lucky_leaf_intro","Счастливый листочек: увеличьте стоимость таинственных коробочек!");
		words.Add ("strength_intro","Сила: вы станете намного сильнее и сможете добывать золото еще быстрее!");
		words.Add ("gold_boost_intro","Ускоритель золота: вы будете добывать 150% золота!");
		words.Add ("rock_boost_intro","Сила камня: стоимость камней увеличится вдвое!");
		words.Add ("diamond_boost_intro","Ускоритель алмазов: вы будете добывать 150% алмазов!");
		words.Add ("extra_time_intro","Дополнительное время: вы получите 15 дополнительных секунд для добычи золота!");
		words.Add ("buy_any_to_remove_ads","(*) Купите любой набор рубинов и ОТКЛЮЧИТЕ РЕКЛАМУ!");
		words.Add ("welcome_to_our_free_place","Добро пожаловать в МИР СВОБОДЫ!");
		words.Add ("watch_video","Посмотреть видео");
		words.Add ("5_rubies","5 рубинов");
		words.Add ("try_again", "Попробовать еще раз");
		words.Add ("paused", "ПАУЗА");
		words.Add ("your_score", "Ваш результат");
		words.Add ("game_over", "ИГРА ОКОНЧЕНА!");
		words.Add ("goal", "ЦЕЛЬ");
		words.Add ("level", "УРОВЕНЬ");
		words.Add ("you_won", "ВЫ ПОБЕДИЛИ!");
		words.Add ("thank_you", "Спасибо!");
		words.Add ("best_score", "Лучший результат");
		// From here down the values are the same English text as in LangEn. These keys are present
		// in this table, so getText returns these values rather than consulting the fallback.
		// Russian text has to replace them here.
		words.Add ("gift_intro_text", "You have a gift +30 FREE rubies.\nPlease rate and review our game to get it.");
		words.Add ("add_30_rubies", "+30 rubies");
		words.Add ("thank_you_for_rubies", "Thank you very much!\nYou got +30 rubies");
		words.Add ("classic", "CLASSIC");
		words.Add ("challenge", "CHALLENGE");
		words.Add ("adventure", "ADVENTURE");
		// getText leaves {0} and {1} in place, so the caller supplies the coin count and then the
		// seconds. For example, 50 and 30 give Collect 50 coins in 30 seconds.
		words.Add ("collect_x_coins", "Collect {0} coins in {1} seconds");
		words.Add ("you_got_x_coins", "You got {0} coins in {1} seconds");
		words.Add ("you_need_x_coins", "You need {0} coins more to get over this level");
		words.Add ("level_cleared", "LEVEL CLEARED!");
		words.Add ("level_fail", "LEVEL FAIL!");
		words.Add ("daily_gift", "Daily Gift");
		words.Add ("daily_rewards", "DAILY REWARDS");
		words.Add ("claim_reward", "Claim Reward");
		// Takes one argument, so passing 2 gives Day 2.
		words.Add ("day_num", "Day {0}");
		words.Add ("you_got_x_coins_rewards", "You got {0} rubies");
		words.Add ("close", "Close");
		words.Add ("return_in_x_to_claim", "Return in {0} To claim your rewards");
	}
}
