using UnityEngine;

/// <summary>
/// One glyph of a TextSprite: a square quad showing one cell of the font sheet. The sheet is a grid
/// of 8 by 8 cells, counted from the top left; a cell is drawn 64 units wide, which holds the
/// widest advance TextSprite uses.
/// </summary>
[RequireComponent(typeof(MeshFilter))]
public class FontRect : MonoBehaviour
{
	private const int gridSize = 8;
	private const float quadSize = 64f;

	private int uvX;
	private int uvY;

	public void setUV(int x, int y)
	{
		uvX = x;
		uvY = y;
	}

	/// <summary>
	/// Builds a new mesh for this glyph, centred on the object, so glyphs sharing the prefab's
	/// mesh keep their own cells.
	/// </summary>
	public void initialize()
	{
		float cell = 1f / gridSize;
		float left = uvX * cell;
		float right = left + cell;
		// Texture v runs upwards, the grid's rows downwards.
		float top = 1f - uvY * cell;
		float bottom = top - cell;
		float half = quadSize / 2;

		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[] {
			new Vector3(-half, -half, 0),
			new Vector3(-half, half, 0),
			new Vector3(half, half, 0),
			new Vector3(half, -half, 0)
		};
		mesh.uv = new Vector2[] {
			new Vector2(left, bottom),
			new Vector2(left, top),
			new Vector2(right, top),
			new Vector2(right, bottom)
		};
		// Clockwise as seen from the camera, which looks along +z.
		mesh.triangles = new int[] {0, 1, 2, 0, 2, 3};
		mesh.normals = new Vector3[] {
			new Vector3(0, 0, -1),
			new Vector3(0, 0, -1),
			new Vector3(0, 0, -1),
			new Vector3(0, 0, -1)
		};

		GetComponent<MeshFilter>().sharedMesh = mesh;
	}
}
