/*
 * Merges the meshes of all child mesh filters into one new mesh on this object. It copies the
 * first child's material and hides the child renderers, so the result draws as a single mesh.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class mesher : MonoBehaviour {
	void Start () {
		Component[] filters = GetComponentsInChildren(typeof(MeshFilter));
		CombineInstance[] combine = new CombineInstance[filters.Length];
		MeshFilter filter;
		for (int i = 0; i < filters.Length; i++) {
			filter = (MeshFilter)filters[i];
			combine[i].mesh = filter.sharedMesh;
			// Vertices are baked in world space and then drawn relative to this object, so the
			// result lines up only when this object has an identity transform.
			combine[i].transform = filter.transform.localToWorldMatrix;
		}
		filter = (transform.gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter);
		filter.mesh.CombineMeshes(combine);
		transform.gameObject.renderer.sharedMaterial = transform.GetChild(0).renderer.sharedMaterial;
		// Hides the first filters.Length children, by index.
		for (int j = 0; j < filters.Length; j++) transform.GetChild(j).renderer.enabled = false;
	}
}
