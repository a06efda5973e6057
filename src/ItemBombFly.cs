/*
 * A thrown bomb that starts at the Pod's start point, turned to the Pod's angle, and moves along
 * its local down axis every frame until stopFlying is called. Bang then clears items within 2
 * units of the given point.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBombFly : Rod
{
    public float _speed = 13;
    private bool canFly = true; 
	// Use this for initialization
	void Start () {
        transform.position = Pod.instance.startPoint.position;
        transform.rotation = Quaternion.AngleAxis(Pod.instance.getAngle() , Vector3.forward);
    }
	
	// Update is called once per frame
	void Update () {
        if (canFly) {
            transform.Translate(Vector3.down * _speed * Time.deltaTime);
        }
	}

    public void stopFlying() {
        canFly = false;
    }

    public void Bang(Vector2 pos){
        // A zero-direction circle cast returns every collider overlapping a circle of radius 2.
        RaycastHit2D[] hits = Physics2D.CircleCastAll(pos, 2, Vector2.zero);
        EffectManager.instance.showBombSmall(pos);
        PlaySound.instance.playBomb();
        GetComponent<Animator>().Play("bombflyexplode");

        foreach (RaycastHit2D h in hits) {
            if (h.collider == null) {
                continue;
            }
            // A hit tagged "boom" is retagged "gold" and set off through its own Bang; hits with
            // the other listed tags are destroyed.
            if(h.transform.tag == "boom"){
                h.transform.tag = "gold";
                h.transform.GetComponent<Boom>().Bang(h.point);
            }else if(h.transform.tag == "gold" || h.transform.tag == "mousediamond" 
                || h.transform.tag == "diamond" || h.transform.tag == "rock" || h.transform.tag == "mouse")
            {
                Destroy(h.transform.gameObject);
                EffectManager.instance.showBombSmall(h.transform.position);
                
            }
        }
    }
}
