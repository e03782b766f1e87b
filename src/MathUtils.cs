/*
 * Stateless geometry and easing helpers: z-axis rotation and angles in the xy plane, cosine easing
 * and its slope, sliding a direction along a surface, ray-rectangle intersection, and in-place
 * list shuffling and distance sorting.
 */
using UnityEngine;
using System.Collections.Generic;

public class MathUtils {
	public static float E = 2.7182817f;
	
	public static Vector3 RotateZ(Vector3 toRotate, float degrees){
		degrees = Mathf.PI * degrees / 180;
		float clonedX = Mathf.Cos(degrees) * toRotate.x - Mathf.Sin(degrees) * toRotate.y;
		float clonedY = Mathf.Sin(degrees) * toRotate.x + Mathf.Cos(degrees) * toRotate.y;
		
		toRotate.x = clonedX;
		toRotate.y = clonedY;
		
		return toRotate;
	}
	
	/// <summary>
	/// Signed angle from a to b in degrees, counterclockwise positive: atan2 of b along a's
	/// perpendicular against b along a. Example a (1,0), b (0,1) gives atan2(1,0), which is 90.
	/// </summary>
	public static float AbsoluteAngleBetween(Vector3 a, Vector3 b){
		a.Normalize();
		b.Normalize();
		Vector3 perpendicular =  RotateZ(a, 90f);

		return Mathf.Atan2(Vector3.Dot(perpendicular, b), Vector3.Dot(a, b)) / Mathf.PI * 180f;
	}
	
	/// <summary>
	/// Equals min + (max - min)(1 - cos πt)/2: t 0 gives min, 0.5 the midpoint and 1 gives max.
	/// </summary>
	public static float SmoothStep(float min, float max, float t){
		
		return max - ((max - min) * 0.5f) - Mathf.Cos(Mathf.PI * t) * ((max - min) * 0.5f);
		
	}
	
	public static float SmoothStepDerivative(float min, float max, float t){
		return Mathf.Sin(Mathf.PI * t) * ((max - min) * 0.5f) * Mathf.PI;
	}

	/// <summary>
	/// Drops the normal component of the unit movement; the result is not renormalised. Example
	/// (1,-1) on normal (0,1) gives (0.707,0).
	/// </summary>
	public static Vector3 ImpedededVectorDirection(Vector3 movement, Vector3 surfaceNormal){
		return movement.normalized - surfaceNormal.normalized * Vector3.Dot(movement.normalized, surfaceNormal.normalized);
	}
	
	public static Vector3 GetPointOnRectangle(Vector3 center, float width, float height, Vector3 targetPoint){
		float xVal = targetPoint.x - center.x;
		float yVal = targetPoint.y - center.y;
		
		float x;
		float y;
		
		// Comparing slopes picks the edge the ray exits through. Example center at origin, 4 by 2,
		// target (4,1): 4 exceeds 2, so x is 2 and y is 0.5.
		float gradientRectangle = width / height;
		float gradientRay = Mathf.Abs(xVal / yVal);
		
		if(gradientRay > gradientRectangle) {
			x = width * 0.5f;
			if(xVal < 0) { x *= -1; }
			y = yVal * (x / xVal);
		} else {
			y = height * 0.5f;
			if(yVal < 0) { y *= -1; }
			x = xVal * (y / yVal);
		}

		Vector3 newPos = new Vector3(x, y);
		return center + newPos;


	}
	
	public static float Cosh(float t){
		return 0.5f * (Mathf.Pow(E, t) + Mathf.Pow(E, -t));
	}
	
	public static void Shuffle<T> (ref List<T> list) 
	{
		System.Random rng = new System.Random ();
		var count = list.Count;
		while (count > 1) {
			count--;
			var i = rng.Next (count + 1);
			var value = list [i];
			list [i] = list [count];
			list [count] = value;
		}
	}
	
	/// <summary>
	/// Bubble sort, repeated until a pass swaps nothing; it reorders and returns the passed list
	/// itself.
	/// </summary>
	public static List<Vector3> SortDistanceAscending(List<Vector3> list, Vector3 refPos)
	{
		bool swapped = false;
		do {
			swapped = false;
			for (int i = 0; i < list.Count - 1; i++) {
				if (Vector3.Distance(list [i], refPos) > Vector3.Distance(list [i + 1], refPos)) {
					Vector3 temp = list [i];
					list [i] = list [i + 1];
					list [i + 1] = temp;
					swapped = true;
				}
			}
		} while (swapped);
		return list;
	}
	
	public static List<Vector3> SortDistanceDescending(List<Vector3> list, Vector3 refPos)
	{
		bool swapped = false;
		do {
			swapped = false;
			for (int i = 0; i < list.Count - 1; i++) {
				if (Vector3.Distance(list [i], refPos) < Vector3.Distance(list [i + 1], refPos)) {
					Vector3 temp = list [i];
					list [i] = list [i + 1];
					list [i + 1] = temp;
					swapped = true;
				}
			}
		} while (swapped);
		return list;
	}
	
	public static float CosInterpolate(float v1, float v2, float a)
	{
		float angle = a * Mathf.PI;
		float prc = (1 - Mathf.Cos(angle)) * 0.5f;
		return (v1 * (1 - prc) + v2 * prc);
	}
	
	public static float SinInterpolate(float v1, float v2, float a)
	{
		float angle = a * Mathf.PI;
		float prc = (1 - Mathf.Sin(angle)) * 0.5f;
		return (v1 * (1 - prc) + v2 * prc);
	}
	
	/// <summary>
	/// Counterclockwise angle of b - a from +x, in [0,360). Example a - b (-1,0): atan2 gives -90,
	/// negated to 90, plus 270 is 360, mod gives 0.
	/// </summary>
	public static float GetAngle(Vector3 a, Vector3 b)
	{
		Vector2 diff = a - b;
		float targetAngle = -(Mathf.Atan2(diff.x, diff.y) * 180 / Mathf.PI);
		if (targetAngle < 0)
			targetAngle += 360;
		targetAngle += 270;
		targetAngle %= 360;
		
		return targetAngle;
	}
	
	/// <summary>
	/// Clamps in signed form so limits may straddle zero. Example 300 with -20..20: becomes -60,
	/// clamped to -20, returned as 340.
	/// </summary>
	public static float ClampAngle(float angle, float from, float to)
	{
		if (angle > 180)
			angle = angle - 360;
		angle = Mathf.Clamp(angle, from, to);
		if (angle < 0)
			angle = 360 + angle;
		return angle;
	}
}
