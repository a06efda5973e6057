/*
 * Holds the Portuguese text table that Lang.setLanguage builds for the code "pt", chosen by a
 * saved code or a Portuguese device language. initLang fills the inherited words dictionary, which
 * Lang.getText reads first. The English table is checked only for keys that are absent here.
 */
using UnityEngine;

public class LangPt 	:  LangStore
{
	public LangPt () 
	{
	}

	/// <summary>
	/// Add throws on a key already in the dictionary, so each key may appear only once. Keys must
	/// match LangEn exactly: a key spelled differently becomes a separate entry, and the lookup for
	/// the original key falls through to English.
	/// </summary>
	public override void initLang()
	{
		// Each of the 56 keys below also exists in LangEn. Removing one here makes its label show
		// the English text instead of "Unknown".
		words.Add ("start", "COMEÇAR");
		words.Add ("share", "Partilhar");
		words.Add ("like", "Gostar");
		words.Add ("gshare", "G+ Partilha");
		words.Add ("rate", "Avalie");
		words.Add ("100_rubies", "100 rubis");
		words.Add ("300_rubies", "300 rubis");
		words.Add ("1000_rubies", "1000 rubis");
		words.Add ("free_ruby", "Rubis grátis");
		words.Add ("restore_purchase", "RESTAURAR COMPRA");
		words.Add ("share_for_10_rubies", "Compartilhe nosso jogo por 10 rubis");
		words.Add ("like_facebook_10_rubies", "Curta nossa página de Facebook por 10 rubis");
		words.Add ("share_googleplus_10_rubies", "Partilhe-nos em Google+ por 10 rubis");
		words.Add ("rate_us_5_stars_10_rubies", "Avalie-nos 5 estrelas por 10 rubis");
		words.Add ("10_seconds_more","Mais 10 segundos?");
		words.Add ("next_level", "Nível Seguinte");
		words.Add ("buy_now", "Comprar Agora");
		words.Add ("welcome_to_lucky_shop","Bem-vindo a nossa Loja da Sorte. Espero que tenha um ótimo dia!");
		words.Add ("bomb_intro","Bomba: para destruir qualquer coisa que precise!");
		words.Add ("lucky_leaf_intro","Folha da Sorte: torne todas as caixas mistério mais valiosas!");
		words.Add ("strength_intro","Força: você ficará mais forte para puxar qualquer ouro pesado mais rapidamente!");
		words.Add ("gold_boost_intro","Reforço de Ouro: Ouro aumentará 150 % seu valor!");
		words.Add ("rock_boost_intro","Reforço de Rocha: Rocha dobrará seu valor!");
		words.Add ("diamond_boost_intro","Reforço de Diamante: Diamante aumentará 150 % seu valor!");
		words.Add ("extra_time_intro","Tempo extra: Você vai ter mais 15 segundos para extrair mais ouro!");
		words.Add ("buy_any_to_remove_ads","(*) A compra de qualquer pack de rubis incluirá a REMOÇÃO DE ANÚNCIOS!");
		words.Add ("welcome_to_our_free_place","Bem-vindo a nosso LUGAR GRATUITO!");
		words.Add ("watch_video","Assitir vídeo");
		words.Add ("5_rubies","5 rubis");
		words.Add ("try_again", "Tentar Novamente");
		words.Add ("paused", "PAUSA");
		words.Add ("your_score", "Sua Pontuação");
		words.Add ("game_over", "FIM DE JOGO!");
		words.Add ("goal", "OBJETIVO");
		words.Add ("level", "NÍVEL");
		words.Add ("you_won", "VOCÊ GANHOU!");
		words.Add ("thank_you", "Obrigado!");
		words.Add ("best_score", "Melhor Pontuação");
		words.Add ("gift_intro_text", "Você tem um presente com +3- Rubis GRÁTIS. \nAvalie nosso jogo e receberá.");
		words.Add ("add_30_rubies", "+30 rubis");
		words.Add ("thank_you_for_rubies", "Muito obrigado! \nGanhou 30 rubis ");
		words.Add ("classic", "CLÁSSICO");
		words.Add ("challenge", "DESAFIO");
		words.Add ("adventure", "AVENTURA");
		// The placeholders keep their order, coins in {0} and seconds in {1}. The caller must pass
		// the arguments in that order, because getText returns the text unformatted.
		words.Add ("collect_x_coins", "Colete {0} moedas em {1} seconds");
		words.Add ("you_got_x_coins", "Você obteve {0} moedas em {1} segundos");
		words.Add ("you_need_x_coins", "Você precisa de mais {0} moedas para passar de nivel");
		words.Add ("level_cleared", "PASSOU DE NÍVEL!");
		words.Add ("level_fail", "FRACASSOU!");
		words.Add ("daily_gift", "Presente Diário");
		words.Add ("daily_rewards", "RECOMPENSAS DIÁRIAS");
		words.Add ("claim_reward", "Resgatar Recompensas");
		// Takes one argument, so passing 7 gives Dia 7.
		words.Add ("day_num", "Dia {0}");
		words.Add ("you_got_x_coins_rewards", "Você obteve {0} rubis");
		words.Add ("close", "Fechar");
		// This is the last entry. A new key added to LangEn should also be added here, or the
		// label falls back to the English text.
		words.Add ("return_in_x_to_claim", "Volte em {0} para resgatar recompensas");
	}
}
