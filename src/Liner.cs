using UnityEngine;

public class Liner : MonoBehaviour
{
    LineRenderer lineRender;
    public Transform startPoint;
    public Transform endPoint;
	// Use this for initialization
	void Start () {
        lineRender = GetComponent<LineRenderer>();
        // The start is set once, so startPoint must not move after Start; the end follows every
        // frame.
        lineRender.SetPosition(0, startPoint.position);
    }
	
	// Update is called once per frame
	void Update () {
        lineRender.SetPosition(1, endPoint.position);
	}
}
