using UnityEngine;

/// <summary>
/// The TNT item: it blows up what lies around it, and any other TNT within reach.
/// </summary>
public class Boom : Rod
{
    public float radius = 2;

    public void Bang(Vector2 pos){
        // Retagged first, so a TNT in reach doesn't set this one off again.
        tag = "gold";
        RaycastHit2D[] hits = Physics2D.CircleCastAll(pos, radius, Vector2.zero);
        EffectManager.instance.showBombBig(pos);
        PlaySound.instance.playBomb();

        foreach (RaycastHit2D h in hits) {
            if (h.transform.tag == "boom") {
                h.transform.GetComponent<Boom>().Bang(h.point);
            } else if (h.transform.tag == "gold" || h.transform.tag == "mousediamond"
                || h.transform.tag == "diamond" || h.transform.tag == "rock" || h.transform.tag == "mouse") {
                Destroy(h.transform.gameObject);
            }
        }
        Destroy(gameObject);
    }
}
