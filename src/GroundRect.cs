/*
 * Builds one textured quad mesh for a ground tile. Callers pick the atlas cell with SetUV, then
 * call Initialize, which reuses the filter's shared mesh or makes a new one and fills in vertices,
 * triangles, UVs, colours and normals. Materials load once per GroundColor into a static cache
 * shared by every instance.
 */
using UnityEngine;

/// <summary>
/// Class that controls a rectangle.
/// </summary>
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class GroundRect : MonoBehaviour
{
	public enum GroundColor { Barren, Night, Powerplant, NUM_COLORS };
	private Mesh mesh;
	/// <summary>
	/// Size of one atlas cell in UV units; uvCorrection insets every edge of the sampled cell by
	/// that amount.
	/// </summary>
	private float uvSize = 0.09765625f;
	private float uvCorrection = 0.00390625f;
	private float uvX;
	private float uvY;
	public GroundColor color;
	private float width = 100f;
	private float height = 100f;
	private static Material[] materials = new Material[(int)GroundColor.NUM_COLORS];

	/// <summary>
	/// Initializes this class.
	/// </summary>
	public void Initialize()
	{
		mesh = GetComponent<MeshFilter>().sharedMesh;
		ConstructMesh();
	}

	/// <summary>
	/// Sets the uv.
	/// </summary>
	/// <param name="xPos">X position.</param>
	/// <param name="yPos">Y position.</param>
	public void SetUV(int xPos, int yPos)
	{
		// Call this before Initialize, because ConstructMesh reads uvX and uvY only once. yPos is
		// negated: xPos 2 and yPos 3 give uvX of 2*uvSize and uvY of -3*uvSize, which is the
		// cell's top edge.
		uvX = xPos*uvSize;
		uvY = yPos*-uvSize;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update () 
	{
	}

	/// <summary>
	/// Constructs the mesh.
	/// </summary>
	private void ConstructMesh()
	{
		if (mesh == null)
		{
			mesh = new Mesh();
		}
		mesh.name = "Ground Mesh";

		// These are half extents in world units: width 100 at scale 1 gives 50 on each side of the
		// position, and InverseTransformPoint maps the corners back to local space.
		Vector3 x = width * transform.localScale.x * 0.5f * Vector3.right;
		Vector3 y = height * transform.localScale.y * 0.5f * Vector3.up;

		Vector3[] verts = new Vector3[4]
		{
			transform.InverseTransformPoint(transform.position - x - y),
			transform.InverseTransformPoint(transform.position + x - y),
			transform.InverseTransformPoint(transform.position + x + y),
			transform.InverseTransformPoint(transform.position - x + y)
		};
		
		// Corners run bottom-left, bottom-right, top-right, top-left, so both triangles share the
		// 1-3 diagonal.
		int[] triIndices = new int[]
		{
			0, 3, 1,
			1, 3, 2
		};
		
		Vector2[] uvs = new Vector2[4]
		{
			new Vector2(uvX+uvCorrection, uvY-uvSize+uvCorrection),
			new Vector2(uvX+uvSize-uvCorrection, uvY-uvSize+uvCorrection),
			new Vector2(uvX+uvSize-uvCorrection, uvY-uvCorrection),
			new Vector2(uvX+uvCorrection, uvY-uvCorrection)
		};

		Color[] colors = new Color[]
		{
			Color.white,
			Color.white,
			Color.white,
			Color.white
		};
		
		Vector3[] normals = new Vector3[]
		{
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward
		};
		// Only the first tile of each colour calls Resources.Load; later tiles reuse the cached
		// material.
		if(materials[(int)color] == null)
        {
			switch(color)
			{
				case GroundColor.Barren:
					materials[(int)color] = Resources.Load("Materials/Barren") as Material;
					break;
				case GroundColor.Night:
					materials[(int)color] = Resources.Load("Materials/Night") as Material;
					break;
				case GroundColor.Powerplant:
					materials[(int)color] = Resources.Load("Materials/Powerplant") as Material;
					break;
			}
		}
		GetComponent<MeshRenderer>().sharedMaterial = materials[(int)color];
		
		mesh.vertices = verts;
		mesh.triangles = triIndices;
		mesh.uv = uvs;
		mesh.colors = colors;
		mesh.normals = normals;
		
		GetComponent<MeshFilter>().sharedMesh = mesh;
	}

	/// <summary>
	/// On the destroy of this object
	/// </summary>
	private void OnDestroy()
	{
		DestroyImmediate(mesh);
	}
}
