using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds one tile type of the track from a level file in Resources. Each line of the file is a
/// count of rows, a space and the row: one character per subtrack. A cell whose letter is tc gets a
/// quad, f wide and trackStretch long; tc '!' builds every cell, holes included.
/// </summary>
public class tiles : MonoBehaviour {

	public void BuildMesh(int f, string filename, char tc, float flat, float curved, bool naopako, float ypos, float offset)
	{
		Manager m = Manager.instanca;
		List<string> lines = new List<string>();
		List<string> rows = new List<string>();
		foreach (string line in Resources.Load<TextAsset>(filename).text.Split('\n')) {
			string l = line.Trim();
			if (l.Length == 0)
				continue;
			lines.Add(l);
			string[] parts = l.Split(' ');
			for (int i = int.Parse(parts[0]); i > 0; i--)
				rows.Add(parts[1]);
		}
		m.meshLines = lines.ToArray();
		m.trackLenght = rows.Count;
		m.trackWidth = rows[0].Length;

		List<Vector3> vertices = new List<Vector3>();
		List<int> triangles = new List<int>();
		List<Vector2> uv = new List<Vector2>();
		for (int r = 0; r < rows.Count; r++) {
			// the track rises and falls along its length by up to curved
			float y0 = flat + offset + curved * Mathf.Sin(2 * Mathf.PI * r / rows.Count);
			float y1 = flat + offset + curved * Mathf.Sin(2 * Mathf.PI * (r + 1) / rows.Count);
			if (naopako) {
				y0 -= ypos;
				y1 -= ypos;
			}
			for (int c = 0; c < rows[r].Length; c++) {
				if (tc != '!' && rows[r][c] != tc)
					continue;
				int v = vertices.Count;
				float x0 = c * f - 6, x1 = (c + 1) * f - 6;
				vertices.Add(new Vector3(x0, y0, r * m.trackStretch));
				vertices.Add(new Vector3(x1, y0, r * m.trackStretch));
				vertices.Add(new Vector3(x0, y1, (r + 1) * m.trackStretch));
				vertices.Add(new Vector3(x1, y1, (r + 1) * m.trackStretch));
				uv.Add(new Vector2(0, r));
				uv.Add(new Vector2(1, r));
				uv.Add(new Vector2(0, r + 1));
				uv.Add(new Vector2(1, r + 1));
				// the underside faces down, so its quads wind the other way
				if (naopako)
					triangles.AddRange(new int[] { v, v + 1, v + 2, v + 2, v + 1, v + 3 });
				else
					triangles.AddRange(new int[] { v, v + 2, v + 1, v + 2, v + 3, v + 1 });
				m.najnizatacka = Mathf.Min(m.najnizatacka, Mathf.Min(y0, y1));
			}
		}

		Mesh mesh = new Mesh();
		mesh.name = filename + tc;
		mesh.vertices = vertices.ToArray();
		mesh.triangles = triangles.ToArray();
		mesh.uv = uv.ToArray();
		GetComponent<MeshFilter>().mesh = mesh;
		MeshCollider mc = GetComponent<MeshCollider>();
		if (mc != null)
			mc.sharedMesh = mesh;
	}
}
