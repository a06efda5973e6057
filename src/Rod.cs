using UnityEngine;

/// <summary>
/// The base of every item the claw can catch: what it pays and how much it slows the pull.
/// </summary>
public class Rod : MonoBehaviour
{
    public int dollar;
    public float weight;

    void Start () {
        _repositionMe();
    }

    /// <summary>
    /// Joins GameManager's list of items on the field and, on a screen narrower than the design,
    /// moves to the matching x.
    /// </summary>
    protected void _repositionMe(){
        GameManager.instance.addRodItem(gameObject);
        if (GameManager.instance.isReposition()) {
            Vector3 p = transform.position;
            transform.position = new Vector3(GameManager.instance.getItemNewXPos(p.x), p.y, p.z);
        }
    }
}
