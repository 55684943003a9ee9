// Stand-in for GoKit's spline (not GoKit's code): a Catmull-Rom curve through the nodes, measured
// by length so that t is a fraction of the distance.
using System;
using UnityEngine;

public class GoSpline
{
	const int stepsPerSegment = 8;

	readonly Vector3[] nodes;
	float[] lengths;

	public GoSpline(Vector3[] nodes, bool useStraightLines = false)
	{
		this.nodes = nodes;
	}

	/// <summary>Measures the curve; getPointOnPath builds it first when this was not called.</summary>
	public void buildPath()
	{
		int samples = Math.Max(1, (nodes.Length - 1) * stepsPerSegment);
		lengths = new float[samples + 1];
		Vector3 last = Sample(0f);
		for (int i = 1; i <= samples; i++)
		{
			Vector3 p = Sample((float)i / stepsPerSegment);
			lengths[i] = lengths[i - 1] + Vector3.Distance(last, p);
			last = p;
		}
	}

	/// <summary>The point at fraction t (clamped to 0..1) of the path's length.</summary>
	public Vector3 getPointOnPath(float t)
	{
		if (lengths == null) buildPath();
		float total = lengths[lengths.Length - 1];
		if (total <= 0f) return nodes[0];
		float wanted = Math.Max(0f, Math.Min(1f, t)) * total;
		int i = Array.BinarySearch(lengths, wanted);
		if (i >= 0) return Sample((float)i / stepsPerSegment);
		i = ~i;
		float span = lengths[i] - lengths[i - 1];
		float u = (i - 1 + (wanted - lengths[i - 1]) / span) / stepsPerSegment;
		return Sample(u);
	}

	// position runs from 0 at the first node to nodes.Length - 1 at the last.
	Vector3 Sample(float position)
	{
		int last = nodes.Length - 1;
		if (last == 0) return nodes[0];
		int segment = Math.Min((int)position, last - 1);
		float u = position - segment;
		Vector3 p1 = nodes[segment], p2 = nodes[segment + 1];
		Vector3 p0 = nodes[Math.Max(segment - 1, 0)], p3 = nodes[Math.Min(segment + 2, last)];
		return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u) + (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
	}
}
