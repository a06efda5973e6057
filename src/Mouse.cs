using UnityEngine;

public class Mouse : Rod
{
    public float speed;
    private float firstX;
    private bool _isCatched;

    public float radius = 2;

    public bool faceToRightFirst = true;
    //if = true . Start flying to Right first

	// Use this for initialization
	void Start () {
        // firstX is read after repositioning, so patrol centres on the adjusted spot.
        _repositionMe();
        float multiDirection = 1;
        if (faceToRightFirst) {
            //nothing
        } else {
            multiDirection = -1;
            flipFace();
        }
        GetComponent<Rigidbody2D>().velocity = Vector3.right * speed * multiDirection;
        firstX = transform.position.x;
    }
	
	// Update is called once per frame
	void Update () {
        if (_isCatched){
            return;
        }
        // Patrols between firstX - radius and firstX + radius, turning once it passes an edge.
        if(transform.position.x < firstX - radius || transform.position.x > firstX + radius){
            flipFace();
            //repair position for over go
            if (transform.position.x <= firstX - radius) {
                transform.position = new Vector3(firstX - radius , transform.position.y , transform.position.z);
            } else {
                transform.position = new Vector3(firstX + radius , transform.position.y , transform.position.z);
            }
            GetComponent<Rigidbody2D>().velocity *= -1;
        }
	}
    public void setCatched(){
        // A caught mouse stops and Update no longer turns it.
        GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        _isCatched = true;
    }

    private void flipFace() {
        Vector3 scale = transform.localScale;
        // Mirroring x scale turns the sprite without rotating it.
        scale.x *= -1;
        transform.localScale = scale;
    }
}
