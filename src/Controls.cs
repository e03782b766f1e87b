/*
 * Splits touches on a control area, delivered through NGUI's UICamera, into one aiming touch and
 * one special touch. The aiming touch shows a targeting box near where it lands and swings a stick
 * toward the finger, exposing angle and touchPos. The special touch only sets specialIsActive.
 */
using UnityEngine;

public class Controls : MonoBehaviour
{
	public GameObject targettingBox;

	public TweenPosition targettingBoxTweenPosition;

	public GameObject stick;

	public GameObject aimingTouchObject;

	public bool aimIsActive;

	public bool specialIsActive;

	public float angle;

	public Vector3 touchPos;

	private int? aimingTouchId;

	private int? specialTouchId;

	private void Start()
	{
		this.targettingBox.SetActive(false);
	}

	private void OnPress(bool isDown)
	{
		// A new touch takes the aim slot if it is free, else the special slot if that is free.
		// Touch 0 takes aim, touch 1 pressed while 0 is held takes special, and after 0 lifts,
		// touch 2 takes aim. A third touch held at once fills neither slot and is ignored.
		int touchId = UICamera.currentTouchID;
		if (!this.aimingTouchId.HasValue && this.specialTouchId != touchId)
		{
			this.aimingTouchId = touchId;
		}
		else if (!this.specialTouchId.HasValue && this.aimingTouchId != touchId)
		{
			this.specialTouchId = touchId;
		}
		// An unassigned slot (null) matches no touch id, 0 included.
		if (UICamera.currentTouchID == this.aimingTouchId)
		{
			this.aimIsActive = isDown;
			if (isDown)
			{
				this.targettingBox.SetActive(true);
				this.targettingBox.transform.position = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
				// Shifts the box 45 local units left and down from the touch point.
				this.targettingBox.transform.localPosition -= new Vector3(45f, 45f, 0f);
				this.stick.transform.position = Vector3.zero;
				this.UpdatePosition();
			}
			else
			{
				// Stops any running tween on release so the hidden box does not keep moving.
				this.targettingBoxTweenPosition.enabled = false;
				this.aimingTouchId = null;
				this.targettingBox.SetActive(false);
			}
		}
		if (UICamera.currentTouchID == this.specialTouchId)
		{
			this.specialIsActive = isDown;
			if (!isDown)
			{
				this.specialTouchId = null;
			}
		}
	}

	private void OnDrag(Vector2 delta)
	{
		if (UICamera.currentTouchID == this.aimingTouchId)
		{
			this.UpdatePosition();
		}
	}

	private void Update()
	{
		// Stops the box's tween once the box is within 0.5 units of the aiming object.
		if (Vector2.Distance(this.aimingTouchObject.transform.position, this.targettingBox.transform.position) < 0.5f)
		{
			this.targettingBoxTweenPosition.enabled = false;
		}
	}

	private void UpdatePosition()
	{
		this.touchPos = UICamera.currentCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
		this.aimingTouchObject.transform.position = this.touchPos;
		this.angle = MathUtils.GetAngle(this.targettingBox.transform.position, this.touchPos);
		this.stick.transform.eulerAngles = Vector3.forward * this.angle;
		// Within 0.3 units the stick sits on the finger. Farther out it is placed on the box and
		// pushed 0.25 units along its own x axis, as just rotated by angle.
		if (Vector2.Distance(this.touchPos, this.targettingBox.transform.position) < 0.3f)
		{
			this.stick.transform.position = this.touchPos;
		}
		else
		{
			this.stick.transform.position = this.targettingBox.transform.position;
			this.stick.transform.Translate(Vector3.right * 0.25f, Space.Self);
		}
		// Clamps the stick so it never sits below the box's y, keeping its x.
		if (this.stick.transform.position.y < this.targettingBox.transform.position.y)
		{
			this.stick.transform.position = new Vector3(this.stick.transform.position.x, this.targettingBox.transform.position.y, 0f);
		}
	}
}
