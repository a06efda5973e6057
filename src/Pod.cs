using UnityEngine;

/// <summary>
/// The claw: swings the hook about startPoint, shoots it on a touch, and pulls back what it caught.
/// </summary>
public class Pod : MonoBehaviour
{
    public static Pod instance = null;

    public Transform startPoint;
    public Transform hook;

    public float maxAngle = 70;
    public float swingSpeed = 1.5f;
    public float shootSpeed = 8;
    // The pull slows by the caught item's weight, e.g. a weight of 6 pulls at 2.
    public float pullSpeed = 8;
    public float hookRadius = 0.3f;
    public float restLength = 0.5f;
    public float maxLength = 9;

    private float _angle;
    private float _swingTime;
    private float _length;
    private float _slowDown;
    private bool _isWorking;
    private bool _isShooting;
    private bool _isPulling;
    private Rod _item;

    void Awake(){
        if (instance == null) {
            instance = this;
        }else if(instance != this){
            Destroy(gameObject);
        }
        _length = restLength;
        _moveHook();
    }

    void Update () {
        if (!_isWorking) {
            return;
        }
        if (_isShooting) {
            _length += shootSpeed * Time.deltaTime;
            _moveHook();
            foreach (RaycastHit2D h in Physics2D.CircleCastAll(hook.position, hookRadius, Vector2.zero)) {
                Rod r = h.transform.GetComponent<Rod>();
                if (r != null && !(r is ItemBombFly)) {
                    _catch(r);
                    return;
                }
            }
            if (_length >= maxLength) {
                _isShooting = false;
                _isPulling = true;
            }
        } else if (_isPulling) {
            _length -= (pullSpeed - _slowDown) * Time.deltaTime;
            _moveHook();
            if (_item != null) {
                _item.transform.position = hook.position;
                _checkBombFly();
            }
            if (_length <= restLength) {
                _arrive();
            }
        } else if (Input.GetMouseButtonDown(0)) {
            // A touch shoots the hook along the angle on screen.
            _isShooting = true;
        } else {
            _swingTime += Time.deltaTime;
            _angle = maxAngle * Mathf.Sin(_swingTime * swingSpeed);
            _moveHook();
        }
    }

    private void _moveHook(){
        hook.rotation = Quaternion.AngleAxis(_angle, Vector3.forward);
        hook.position = startPoint.position + hook.rotation * Vector3.down * _length;
    }

    private void _catch(Rod r){
        _isShooting = false;
        _isPulling = true;
        if (r is Boom) {
            // A caught TNT explodes, and the hook comes back empty.
            ((Boom) r).Bang(r.transform.position);
            return;
        }
        _item = r;
        _slowDown = r.weight;
        if (GameManager.instance.isSuperStrong) {
            _slowDown = Mathf.Max(0, r.weight - GameManager.instance.superStrongSlowDownVal);
        }
        if (r is Mouse) {
            ((Mouse) r).setCatched();
        }
    }

    /// <summary>
    /// A flying bomb that meets the pulled item bangs there and takes the item with it.
    /// </summary>
    private void _checkBombFly(){
        foreach (RaycastHit2D h in Physics2D.CircleCastAll(hook.position, hookRadius, Vector2.zero)) {
            ItemBombFly b = h.transform.GetComponent<ItemBombFly>();
            if (b != null) {
                b.stopFlying();
                b.Bang(hook.position);
                Destroy(b.gameObject);
                Destroy(_item.gameObject);
                _item = null;
                setNoSlowDown();
                return;
            }
        }
    }

    private void _arrive(){
        _isPulling = false;
        _length = restLength;
        // An item destroyed on the way (a bomb, a power-up) compares equal to null and pays nothing.
        if (_item != null) {
            if (_item.tag == "mystery") {
                _openMysteryBag(_item.dollar);
            } else {
                GameManager.instance.addDollar(_item.dollar);
            }
            Destroy(_item.gameObject);
        }
        _item = null;
        _slowDown = 0;
        GameManager.instance.checkRodWithDelay(.5f);
    }

    /// <summary>
    /// The mystery bag gives at random its dollars, one or two bombs, or super strength.
    /// </summary>
    private void _openMysteryBag(int dollar){
        int gift = Random.Range(0, 3);
        if (gift == 0) {
            GameManager.instance.addDollar(dollar);
        } else if (gift == 1) {
            GameManager.instance.processAddNumberOfBomb(Random.Range(1, 3));
        } else {
            GameManager.instance.processItemSuperStrong();
        }
    }

    public void startWorking(){
        _isWorking = true;
    }

    public void stopWorking(){
        _isWorking = false;
    }

    public void setNoSlowDown(){
        _slowDown = 0;
    }

    public bool isAvailableToFlyBoom(){
        return _isPulling && _item != null;
    }

    public float getAngle(){
        return _angle;
    }
}
