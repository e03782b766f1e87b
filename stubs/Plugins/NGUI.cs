// Stand-in for the NGUI 2 UI kit: the widgets, button, grid, draggable panel, tweeners, UICamera
// and NGUITools members that the game calls. Not NGUI's code: a plain replacement written from the
// game's calls. It draws nothing; UICamera turns the host's mouse presses and touches into NGUI's
// OnPress, OnDrag and OnClick messages sent to the object whose collider is under the point.
// UIButtonMessage is there for the level select scene's back button.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	[SerializeField] Type mType = Type.Simple;

	public virtual Type type { get { return mType; } set { mType = value; } }
}

public class UISlicedSprite : UISprite { }

/// <summary>A disabled button's collider is off, so it gets no clicks.</summary>
public class UIButton : MonoBehaviour
{
	public bool isEnabled
	{
		get { Collider c = collider; return c != null && c.enabled; }
		set { Collider c = collider; if (c != null) c.enabled = value; }
	}
}

/// <summary>Sends functionName to target when clicked.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick() { target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver); }
}

/// <summary>Lays its children out in cells, a row of cellWidth steps.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
			child.localPosition = new Vector3(cellWidth * i++, 0f, child.localPosition.z);
	}
}

/// <summary>Follows drags on its collider along `scale`, and raises onDragFinished when the drag ends.</summary>
public class UIDraggablePanel : MonoBehaviour
{
	public delegate void OnDragFinished();

	public OnDragFinished onDragFinished;
	public Vector3 scale = new Vector3(1f, 0f, 0f);
	bool dragged;

	void OnPress(bool isDown)
	{
		if (isDown) dragged = false;
		else if (dragged && onDragFinished != null) onDragFinished();
	}

	void OnDrag(Vector2 delta)
	{
		dragged = true;
		transform.localPosition += Vector3.Scale(delta, scale);
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float factor;
	float startTime = -1f;

	/// <summary>After the delay, moves towards the target each frame, lands on it at duration,
	/// disables itself and sends callWhenFinished to eventReceiver.</summary>
	void Update()
	{
		if (startTime < 0f) startTime = Time.realtimeSinceStartup + delay;
		if (Time.realtimeSinceStartup < startTime) return;
		factor = duration > 0f ? factor + Time.deltaTime / duration : 1f;
		if (factor < 1f)
		{
			Sample(factor);
			return;
		}
		factor = 1f;
		Sample(1f);
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}

	protected abstract void Sample(float f);

	/// <summary>Gets or adds the tweener on go and starts it from the current value.</summary>
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null) tween = go.AddComponent<T>();
		tween.startTime = -1f;
		tween.factor = 0f;
		tween.duration = duration;
		tween.eventReceiver = null;
		tween.callWhenFinished = null;
		tween.enabled = true;
		return tween;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float f) { transform.localPosition = from + (to - from) * f; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float f) { transform.localScale = from + (to - from) * f; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Begin<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween;
	}
}

/// <summary>Tweens the alpha of the widget on its object.</summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	[SerializeField] float mAlpha = 1f;

	public float alpha
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color.a : mAlpha; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color.a = value; else mAlpha = value; }
	}

	protected override void Sample(float f) { alpha = from + (to - from) * f; }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = Begin<TweenAlpha>(go, duration);
		tween.from = tween.alpha;
		tween.to = alpha;
		return tween;
	}
}

/// <summary>On the UI camera: sends OnPress(true), OnDrag(delta), OnPress(false) and OnClick (press
/// and release on the same object) for the mouse (touch id -1) and each touch.</summary>
public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public GameObject pressed;
	}

	public static int currentTouchID = -1;
	public static Camera currentCamera;
	public static MouseOrTouch currentTouch;

	Dictionary<int, MouseOrTouch> touches = new Dictionary<int, MouseOrTouch>();

	void Update()
	{
		if (Input.GetMouseButtonDown(0)) Press(-1, Input.mousePosition);
		else if (Input.GetMouseButton(0)) Drag(-1, Input.mousePosition);
		if (Input.GetMouseButtonUp(0)) Release(-1, Input.mousePosition);
		foreach (Touch t in Input.touches)
		{
			if (t.phase == TouchPhase.Began) Press(t.fingerId, t.position);
			else if (t.phase == TouchPhase.Moved) Drag(t.fingerId, t.position);
			else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) Release(t.fingerId, t.position);
		}
	}

	// The ray starts 10 units behind the camera, as NGUI's UI camera's near clip plane of -10 lets
	// it see the widgets at and just in front of its own z.
	GameObject Hit(Vector2 pos)
	{
		RaycastHit hit;
		Ray ray = camera.ScreenPointToRay(pos);
		return Physics.Raycast(new Ray(ray.GetPoint(-10f), ray.direction), out hit) ? hit.collider.gameObject : null;
	}

	void Notify(int id, MouseOrTouch touch, GameObject go, string message, object arg)
	{
		if (go == null) return;
		currentTouchID = id;
		currentTouch = touch;
		currentCamera = camera;
		go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}

	void Press(int id, Vector2 pos)
	{
		MouseOrTouch touch = new MouseOrTouch { pos = pos, pressed = Hit(pos) };
		touches[id] = touch;
		Notify(id, touch, touch.pressed, "OnPress", true);
	}

	void Drag(int id, Vector2 pos)
	{
		MouseOrTouch touch;
		if (!touches.TryGetValue(id, out touch) || touch.pos == pos) return;
		Vector2 delta = pos - touch.pos;
		touch.pos = pos;
		Notify(id, touch, touch.pressed, "OnDrag", delta);
	}

	void Release(int id, Vector2 pos)
	{
		MouseOrTouch touch;
		if (!touches.TryGetValue(id, out touch)) return;
		touches.Remove(id);
		touch.pos = pos;
		Notify(id, touch, touch.pressed, "OnPress", false);
		if (touch.pressed != null && Hit(pos) == touch.pressed) Notify(id, touch, touch.pressed, "OnClick", null);
	}
}

public static class NGUITools
{
	/// <summary>Adds a flat BoxCollider around the widgets under go (a widget's scale is its size).</summary>
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		Vector3 min = Vector3.zero, max = Vector3.zero;
		bool any = false;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>())
			foreach (Vector3 corner in new[] { new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, 0.5f, 0f) })
			{
				Vector3 p = go.transform.InverseTransformPoint(w.transform.TransformPoint(corner));
				min = any ? new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), 0f) : p;
				max = any ? new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), 0f) : p;
				any = true;
			}
		box.center = (min + max) * 0.5f;
		box.size = new Vector3(max.x - min.x, max.y - min.y, 0f);
		return box;
	}
}
