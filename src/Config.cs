using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The player's stored progress, kept in PlayerPrefs so it outlives a scene load and a restart, and
/// the level flow.
/// </summary>
public class Config
{
    // Effects of the items bought in the item shop, for the next round only.
    public static bool isItemBoostRock;
    public static bool isItemBoostGold;
    public static bool isItemBoostDiamond;
    public static bool isItemStrength;
    public static bool isItemTimer;

    public static void resetItemEffect(){
        isItemBoostRock = isItemBoostGold = isItemBoostDiamond = isItemStrength = isItemTimer = false;
    }

    /// <summary>
    /// The highest level open to the player.
    /// </summary>
    public static int maxLevel {
        get { return PlayerPrefs.GetInt("max_level", 1); }
        set { PlayerPrefs.SetInt("max_level", value); }
    }

    public static int getCurrentLevel(){
        return PlayerPrefs.GetInt("current_level", 1);
    }

    public static void setCurrentLevel(int level){
        PlayerPrefs.SetInt("current_level", level);
    }

    public static int getCurrentDollar(){
        return PlayerPrefs.GetInt("current_dollar", 0);
    }

    public static void setCurrentDollar(int dollar){
        PlayerPrefs.SetInt("current_dollar", dollar);
    }

    public static void resetCurrentDollar(){
        setCurrentDollar(0);
    }

    public static int getRuby(){
        return PlayerPrefs.GetInt("ruby", 0);
    }

    public static void addRuby(int num){
        PlayerPrefs.SetInt("ruby", getRuby() + num);
    }

    /// <summary>
    /// Takes num rubies only when there are that many; answers whether it did.
    /// </summary>
    public static bool removeRuby(int num){
        if (getRuby() < num) {
            return false;
        }
        addRuby(-num);
        return true;
    }

    public static int getItemQuantityBomb(){
        return PlayerPrefs.GetInt("item_bomb", 0);
    }

    public static void addItemQuantityBomb(int num){
        PlayerPrefs.SetInt("item_bomb", getItemQuantityBomb() + num);
    }

    public static void removeItemQuantityBomb(int num){
        addItemQuantityBomb(-num);
    }

    public static void addNumberOfPlay(int num){
        PlayerPrefs.SetInt("num_of_play", getNumOfPlay() + num);
    }

    public static int getNumOfPlay(){
        return PlayerPrefs.GetInt("num_of_play", 0);
    }

    public static bool getRatedForGift(){
        return PlayerPrefs.GetInt("rated_for_gift", 0) == 1;
    }

    public static void setRateGiftAvailable(bool available){
        PlayerPrefs.SetInt("rate_gift_available", available ? 1 : 0);
    }

    /// <summary>
    /// Keeps the best score; true only when score beats it.
    /// </summary>
    public static bool setHighScore(int score){
        if (score <= PlayerPrefs.GetInt("high_score", 0)) {
            return false;
        }
        PlayerPrefs.SetInt("high_score", score);
        return true;
    }

    /// <summary>
    /// Level 1 asks for 500, and each level 500 more.
    /// </summary>
    public static int getTargetDollar(int level){
        return level * 500;
    }

    /// <summary>
    /// One ruby for every whole 100 dollars.
    /// </summary>
    public static int getRubyFromDollars(int dollars){
        return dollars / 100;
    }

    /// <summary>
    /// A challenge is played in a scene that holds a ChallengeSetting.
    /// </summary>
    public static bool isChallengeMode(){
        return ChallengeSetting.instance != null;
    }

    public static void loadScene(string sceneName){
        SceneManager.LoadScene(sceneName);
    }

    public static void loadCurrentLevel(){
        loadScene("Level" + getCurrentLevel());
    }
}
