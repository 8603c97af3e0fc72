/*
 * Draws an ellipse with xRadius and yRadius in the object's local space at z 1.5, using a
 * LineRenderer added at Start. The line uses vertexCount segments.
 */
using UnityEngine;

public class orbitCircle : MonoBehaviour {
	
	private LineRenderer orbit;

	public int vertexCount;
	public float xRadius, yRadius;
	
	public Color c1;
	
	// Use this for initialization
	void Start () {
		orbit = gameObject.AddComponent<LineRenderer>();
		// One extra point closes the loop. For example, with vertexCount 4 the angles are 20, 110,
		// 200, 290 and 380 degrees, and 380 lands on the same spot as 20.
		orbit.SetVertexCount(vertexCount + 1);
		orbit.SetWidth(0.04f, 0.04f);
		orbit.material = new Material(Shader.Find ("Particles/Additive"));
		orbit.SetColors(c1, c1);
		orbit.useWorldSpace = false;
		
		CreatePoints();
	}
	
	void CreatePoints () {
		
		float x;
		float y;
		float z = 1.5f;
		
		float angle = 20f;
		
		for (int i=0; i<(vertexCount + 1); i++) {
			x = Mathf.Cos (Mathf.Deg2Rad * angle) * xRadius;
			y = Mathf.Sin (Mathf.Deg2Rad * angle) * yRadius;
			
			orbit.SetPosition(i, new Vector3(x,y,z));
			
			angle += (360f / vertexCount);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	
}
