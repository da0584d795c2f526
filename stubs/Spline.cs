// Small working replacement for SuperSplines' Spline (not SuperSplines): a Catmull-Rom curve through
// the object's child nodes in order, for a parameter 0..1.
using System;
using UnityEngine;

public class Spline : MonoBehaviour
{
	Vector3 Node(int i) { return transform.GetChild(Math.Max(0, Math.Min(i, transform.childCount - 1))).position; }

	float CustomValue(int i)
	{
		SplineNode node = transform.GetChild(i).GetComponent<SplineNode>();
		return node == null ? 0 : node.customValue;
	}

	/// <summary>The segment that t falls in and how far along it.</summary>
	int Segment(float t, out float u)
	{
		float s = Mathf.Clamp01(t) * (transform.childCount - 1);
		int i = Math.Min((int)s, transform.childCount - 2);
		u = s - i;
		return i;
	}

	public Vector3 GetPositionOnSpline(float t)
	{
		float u;
		int i = Segment(t, out u);
		Vector3 p0 = Node(i - 1), p1 = Node(i), p2 = Node(i + 1), p3 = Node(i + 2);
		return 0.5f * (2 * p1 + (p2 - p0) * u + (2 * p0 - 5 * p1 + 4 * p2 - p3) * u * u + (3 * p1 - p0 - 3 * p2 + p3) * u * u * u);
	}

	public Quaternion GetOrientationOnSpline(float t)
	{
		t = Mathf.Clamp01(t);
		return Quaternion.LookRotation(GetPositionOnSpline(Math.Min(t + 0.001f, 1)) - GetPositionOnSpline(Math.Max(t - 0.001f, 0)));
	}

	public float GetCustomValueOnSpline(float t)
	{
		float u;
		int i = Segment(t, out u);
		return CustomValue(i) + (CustomValue(i + 1) - CustomValue(i)) * u;
	}

	/// <summary>Samples the curve, then halves the step around the best parameter once per iteration.</summary>
	public float GetClosestPointParam(Vector3 point, int iterations)
	{
		int samples = 10 * (transform.childCount - 1);
		float best = 0, step = 1f / samples;
		for (int i = 1; i <= samples; i++)
			if (Vector3.Distance(GetPositionOnSpline(i * step), point) < Vector3.Distance(GetPositionOnSpline(best), point)) best = i * step;
		for (int k = 0; k < iterations; k++, step /= 2)
			foreach (float c in new[] { best - step, best + step })
				if (c >= 0 && c <= 1 && Vector3.Distance(GetPositionOnSpline(c), point) < Vector3.Distance(GetPositionOnSpline(best), point)) best = c;
		return best;
	}
}

/// <summary>A node of a Spline, carrying the custom value that the curve blends between nodes.</summary>
public class SplineNode : MonoBehaviour
{
	public float customValue;
}
