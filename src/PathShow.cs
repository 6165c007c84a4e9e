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
			// Index 0 is this object itself, so lines join each child to the previous one,
			// unclosed.
			if (i > 1 && AllPaths[i] != transform)
			{
				int a = i - 1;
				Gizmos.DrawLine(AllPaths[a].position, AllPaths[i].position);
			}
		}
	}
}
