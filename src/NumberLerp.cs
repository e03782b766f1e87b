/*
 * Counts its label from 0 up to the floored target over one second, showing the rounded value each
 * frame.
 */
using UnityEngine;

public class NumberLerp : MonoBehaviour {

	UILabel _labelScript;

	float _timer = 0f;
	float _targetValue = 0f;

	void Start () {
		_labelScript = GetComponent<UILabel>();
	}

	void Update () {

		_timer = Mathf.Clamp(_timer + Time.deltaTime, 0, 1);
		_labelScript.text = Mathf.Round(Mathf.Lerp(0, _targetValue, _timer)).ToString();
	}

	public void SetTargetValue(float number)
	{
		_targetValue = Mathf.Floor(number);
	}
}
