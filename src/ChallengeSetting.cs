using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The challenge scene's settings, set in the inspector: the dollars to earn and the seconds to do it.
/// </summary>
public class ChallengeSetting : MonoBehaviour
{
    public static ChallengeSetting instance = null;

    public int earningRequired = 1000;
    public int timerVal = 60;
    public Text txtGoal;

    void Awake(){
        instance = this;
    }

    public void setupSettings(){
        txtGoal.text = string.Format(Lang.instance.getText("collect_x_coins"), earningRequired, timerVal);
    }
}
