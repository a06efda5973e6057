using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The challenge's end panel: cleared or failed, and the dollars got or still missing.
/// </summary>
public class ChallengeEndPanel : MonoBehaviour
{
    public Text txtResult;
    public Text txtDetail;

    public void setResult(bool win){
        int dollar = GameManager.instance.getCurrentDollar();
        if (win) {
            txtResult.text = Lang.instance.getText("level_cleared");
            txtDetail.text = string.Format(Lang.instance.getText("you_got_x_coins"), dollar, ChallengeSetting.instance.timerVal);
        } else {
            txtResult.text = Lang.instance.getText("level_fail");
            txtDetail.text = string.Format(Lang.instance.getText("you_need_x_coins"), ChallengeSetting.instance.earningRequired - dollar);
        }
    }
}
