/*
 * Holds the Vietnamese text table that Lang.setLanguage builds for the code "vi", chosen by a
 * saved code or a Vietnamese device language. initLang fills the inherited words dictionary with
 * the same keys as LangEn. Lang.getText reads this table first and checks English only for keys
 * absent here.
 */
using UnityEngine;

public class LangVi 	:  LangStore
{
	public LangVi () 
	{
	}

	/// <summary>
	/// Dictionary.Add throws on a repeated key, so each key may appear only once. setLanguage makes
	/// a new instance per call, so initLang never runs twice on the same dictionary.
	/// </summary>
	public override void initLang()
	{
		words.Add ("start", "BẮT ĐẦU");
		// The values for share, like, gshare and rate equal the English ones. Because these keys
		// are present here, getText returns them from this table, not from the fallback.
		words.Add ("share", "Share");
		words.Add ("like", "Like");
		words.Add ("gshare", "G+ Share");
		words.Add ("rate", "Rate");

		words.Add ("100_rubies", "100 rubies");
		words.Add ("300_rubies", "300 rubies");
		words.Add ("1000_rubies", "1000 rubies");
		words.Add ("free_ruby", "Ruby Miễn Phí");
		words.Add ("restore_purchase", "Phục Hồi Mua");

		words.Add ("share_for_10_rubies", "Chia sẽ game để được 10 rubies");
		words.Add ("like_facebook_10_rubies", "Like Facebook page để được 10 rubies");
		words.Add ("share_googleplus_10_rubies", "Chia sẽ trên Google+ để được 10 rubies");
		words.Add ("rate_us_5_stars_10_rubies", "Rate game 5 sao để được 10 rubies");

		words.Add ("10_seconds_more","Bạn muốn thêm 10 giây nữa không?");
		words.Add ("next_level", "Chơi Tiếp");
		words.Add ("buy_now", "Mua Ngay");
		words.Add ("welcome_to_lucky_shop","Chào mừng đến cửa hàng may mắn. Chúc bạn một ngày tốt đẹp!");
		words.Add ("bomb_intro","Bom: dùng phát huỷ mọi thứ bạn muốn khi đang kéo!");
		words.Add ("lucky_leaf_intro","Lá may mắn: làm cho các hộp may mắn giá trị hơn!");
		words.Add ("strength_intro","Sức mạnh: tăng sức mạnh để kéo tất cả mọi thứ nhanh hơn!");
		words.Add ("gold_boost_intro","Luyện Vàng: Vàng sẽ tăng giá  150%!");
		words.Add ("rock_boost_intro","Luyện Đá: Đá tăng gấp đôi giá trị!");
		words.Add ("diamond_boost_intro","Luyện Kim Cương: Kim cương sẽ tăng 150% giá trị!");
		words.Add ("extra_time_intro","Đồng Hồ: Bạn sẽ được cộng thêm 15 giây cho  màn sau!");
		words.Add ("buy_any_to_remove_ads","(*) Bất kỳ mua gói nào cũng bao gồm bỏ quảng cáo !");
		words.Add ("welcome_to_our_free_place","Chào mừng đến với khu vực kiếm ruby miễn phí!");
		words.Add ("watch_video","Xem video");
		words.Add ("5_rubies","5 rubies");
		words.Add ("try_again", "Thử lại");
		words.Add ("paused", "Tạm dừng");
		words.Add ("your_score", "Thành Tích");
		words.Add ("game_over", "GAME OVER");
		words.Add ("goal", "Mục tiêu");
		words.Add ("level", "Màn");
		words.Add ("you_won", "CHIẾN THẮNG!");
		words.Add ("thank_you", "Cám ơn đã ủng hộ cửa hàng!");
		words.Add ("best_score", "Thành tích");
		words.Add ("gift_intro_text", "Bạn được nhận quà +30 rubies.\nVui lòng đánh giá game để nhận thưởng.");
		words.Add ("add_30_rubies", "+30 rubies");
		words.Add ("thank_you_for_rubies", "Cám ơn rất nhiều!\nBạn đã nhận được +30 rubies");
		words.Add ("classic", "CỔ ĐIỂN");
		words.Add ("challenge", "THỬ THÁCH");
		words.Add ("adventure", "PHIÊU LƯU");
		// {0} takes the coin count and {1} the seconds, in that order. The caller does the
		// formatting, because getText returns the raw text.
		words.Add ("collect_x_coins", "Đào {0} đồng trong {1} giây");
		words.Add ("you_got_x_coins", "Bạn đào được {0} đồng {1} giây");
		words.Add ("you_need_x_coins", "Bạn cần thêm {0} đồng để qua cảnh");
		words.Add ("level_cleared", "HOÀN THÀNH!");
		words.Add ("level_fail", "THẤT BẠI!");
		words.Add ("daily_gift", "Nhận Thưởng");
		words.Add ("daily_rewards", "NHẬN THƯỞNG");
		words.Add ("claim_reward", "Nhận thưởng");
		// Takes one argument, so passing 5 gives Ngày 5.
		words.Add ("day_num", "Ngày {0}");
		words.Add ("you_got_x_coins_rewards", "Bạn nhận được {0} rubies");
		words.Add ("close", "Đóng");
		// This is the last entry. Keys added to LangEn but not here show their English text.
		words.Add ("return_in_x_to_claim", "Trở lại trong {0} để nhận thưởng!");
	}
}
