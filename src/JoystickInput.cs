/*
 * On-screen joystick. It turns touch positions into UI world points, aims the player's gun from
 * the back image's centre toward the touch, and drags the thumb image, held within the back's
 * radius. Touches brighten both images; release fades them and sends the thumb home.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class JoystickInput : UserInputBase, IJoyStick {
	private bool _enable = false;
	public bool isEnable {
		get {
			return _enable;
		}

		set {
			_enable = value;
			// Enabling also applies the dim alpha, so a newly shown stick stays faded until it is
			// touched.
			gameObject.SetActive (value);
			setAlpha (0.5f, 0.3f);
		}
	}

    /// <summary>
    /// Radius in world units: half the back image's width, set in onAwake.
    /// </summary>
    float size;
    Image _backOBj;
    Image _thumbOBj;
    /// <summary>
    /// This is the thumb's world position captured in Start: the home it slides back to and the
    /// origin of the clamped position.
    /// </summary>
    Vector3 _sourcePt;

    protected override void onAwake() {
        gameObject.layer = LayerMask.NameToLayer("JoyStick");
        _backOBj = UITools.findChild<Image>(_transform, "back");
        _backOBj.gameObject.layer = LayerMask.NameToLayer("JoyStick");
        _thumbOBj = UITools.findChild<Image>(_transform, "back/thumb");
        _thumbOBj.gameObject.layer = LayerMask.NameToLayer("JoyStick");
        size = _backOBj.rectTransform.rect.width * 0.5f * _backOBj.transform.lossyScale.x;
    }

	// Use this for initialization
	void Start () {
        _sourcePt = _thumbOBj.transform.position;
        setActive(false);
	}

    void OnDrawGizmos() {
        // OnDrawGizmos can run in the editor without onAwake, so the images are looked up here on
        // demand; in that case size is still 0.
        if(_backOBj == null) {
            _backOBj = UITools.findChild<Image>(transform, "back");
        }
        if (_thumbOBj == null) {
            _thumbOBj = UITools.findChild<Image>(transform, "back/thumb");
        }
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(_backOBj.transform.position, size);
    }

    public bool inSelf(Vector3 point) {
        if (_enable == false) {
            return false;
        }
        Vector3 pt = getPt(point);
        float distance = Vector3.Distance(pt, _backOBj.transform.position);
        // Only points strictly inside the radius count; a disabled stick claims no touch.
        return distance < size;
    }

    Vector3 getDirect(Vector3 point) {
        return point - new Vector3(_backOBj.transform.position.x, _backOBj.transform.position.y, 0);
    }

    Vector3 getPt(Vector3 point) {
        Vector2 pt = new Vector2(point.x, point.y);
        // The implicit Vector2 conversion passes z = 0 to ScreenToWorldPoint, and the result is
        // flattened back to the z = 0 plane.
        Vector2 output = GameController.instance.theUICamera.ScreenToWorldPoint(pt);
        return new Vector3(output.x, output.y, 0);
    }

    void setAlpha(float back, float thumb) {
        if(_backOBj != null) {
            _backOBj.DOFade(back, 0.5f);
        }
        if(_thumbOBj != null) {
            _thumbOBj.DOFade(thumb, 0.5f);
        }
    }

	public override void init() {
        setActive(false);
		base.init ();
	}

    public override void down(Vector3 point) {
        setActive(true);
        Vector3 pt = getPt(point);
        _thumbOBj.transform.position = pt;
        GameController.instance.userSeatMgr.getSelfSeat().theGun.setDirect(getDirect(pt), false);
        base.down(point);
    }
    

	public override void press(Vector3 point) {
        setActive(true);
        Vector3 pt = getPt(point);
        Vector3 direct = getDirect(pt);
        GameController.instance.userSeatMgr.getSelfSeat().theGun.setDirect(direct, false);
        float distance = Vector3.Distance(pt, _backOBj.transform.position);
        if (distance > size) {
            // Angle is unsigned (0 to 180 degrees), so the sign of y is taken from direct. For
            // example, with size 2 and direct (3, -4) the angle is about 53.13 degrees, which
            // gives x = 1.2 and y = -1.6, a point 2 units from home along the drag.
            float angle = Vector3.Angle(direct, Vector3.right);
            Vector3 newPt = Vector3.zero;
            newPt.x = size * Mathf.Cos(angle * Mathf.Deg2Rad);
            if (direct.y > 0) {
                newPt.y = size * Mathf.Sin(angle * Mathf.Deg2Rad);
            }
            else {
                newPt.y = -size * Mathf.Sin(angle * Mathf.Deg2Rad);
            }

            _thumbOBj.transform.position = _sourcePt + newPt;
        }
        else {
            _thumbOBj.transform.position = pt;
        }
        base.press(point);
	}

	public override void up() {
        setActive(false);
		base.up ();
	}

    void setActive(bool flag = true) {
        if(flag == false) {
            setAlpha(0.5f, 0.3f);
            // The thumb slides back to its home over 0.1 seconds while both images fade to their
            // dim alpha.
            _thumbOBj.transform.DOMove(_sourcePt, 0.1f);
            return;
        }
        setAlpha(1, 1);
    }
}
