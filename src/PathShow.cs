/*
 * Editor gizmo drawing lines that link this object's descendant transforms in hierarchy order,
 * e.g. A, B, C give A-B and B-C.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{
	public Transform[] AllPaths;
	public Color Cgizmoz;

	void OnDrawGizmos()
	{
		AllPaths = GetComponentsInChildren<Transform>();
		for (int i = 0; i < AllPaths.Length; i++)
		{
			// Index 0 is this transform itself, so lines start between the first and second
			// descendants.
			if (i > 1 && AllPaths[i] != transform)
			{
				Gizmos.DrawLine(AllPaths[i - 1].position, AllPaths[i].position);
			}
		}
	}
}
