using UnityEngine;

/// <summary>
/// Shows an effect at a position; it is gone again after lifeTime seconds.
/// </summary>
public class EffectManager : MonoBehaviour
{
    public static EffectManager instance = null;

    public GameObject bombBigPrefab;
    public GameObject hiddenBombPrefab;
    public GameObject diamondBombPrefab;
    public GameObject bombSmallPrefab;
    public GameObject focusEffectPrefab;
    public float lifeTime = 1f;

    void Awake(){
        if (instance == null) {
            instance = this;
        }else if(instance != this){
            Destroy(gameObject);
        }
    }

    private void _show(GameObject prefab, Vector3 pos){
        Destroy(Instantiate(prefab, pos, Quaternion.identity), lifeTime);
    }

    public void showBombBig(Vector3 pos){ _show(bombBigPrefab, pos); }
    public void showHiddenBomb(Vector3 pos){ _show(hiddenBombPrefab, pos); }
    public void showDiamondBomb(Vector3 pos){ _show(diamondBombPrefab, pos); }
    public void showBombSmall(Vector3 pos){ _show(bombSmallPrefab, pos); }
    public void showFocusEffect(Vector3 pos){ _show(focusEffectPrefab, pos); }
}
