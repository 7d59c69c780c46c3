using UnityEngine;
using System.Collections;

// This script combines children meshes and is perfect for optimizing 3D scenery.

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {
	
	/// This script lets you combine multiple meshes into a single mesh.
	/// The script just goes through all mesh filters, collect all meshes
	/// and group them by material. The source renderers will be disabled.
	/// Different materials will cause different meshes to be generated.
	
	/// Notes:
	/// - Only uses objects that are active.
	/// - Only uses objects that are children of the GameObject that the script is attached to.
	/// - Only uses objects with Renderer components
	
	/// Usage:
	/// - Attach this script as a parent to some game objects. The script will then combine the meshes at startup.
	/// This is useful as a performance optimization since it reduces the number of objects that need to be rendered.
	
	public bool generateTriangleStrips = true;
		
	// Use this for initialization
	void Start () {
		// Includes a MeshFilter on this object itself. Inactive children are left out.
		Component[] filters = GetComponentsInChildren(typeof(MeshFilter));
		// Child matrices are made relative to this object. Example: a child at world x 5 under
		// this object at x 2, with no rotation or scale, puts its vertices at x 3.
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		Hashtable materialToMesh = new Hashtable();
	
		for (int i=0;i<filters.Length;i++) {
			MeshFilter filter = (MeshFilter)filters[i];
			Renderer curRenderer = filters[i].GetComponent<Renderer>();
			MeshCombineUtility.MeshInstance instance = new MeshCombineUtility.MeshInstance ();
			instance.mesh = filter.sharedMesh;
			// Filters without an enabled renderer or a mesh are left as they are.
			if (!(curRenderer != null && curRenderer.enabled && instance.mesh != null))
				continue;
			instance.transform = myTransform * filter.transform.localToWorldMatrix;

			Material[] materials = curRenderer.sharedMaterials;
			for (int m=0;m<materials.Length;m++) {
				// Materials beyond the submesh count reuse the last submesh. With 3 materials and
				// 2 submeshes, material 2 draws submesh 1.
				instance.subMeshIndex = System.Math.Min(m, instance.mesh.subMeshCount - 1);

				// Grouping by material yields one combined mesh per material.
				ArrayList objects = (ArrayList)materialToMesh[materials[m]];
				if (objects != null) {
					objects.Add(instance);
				}
				else
				{
					objects = new ArrayList ();
					objects.Add(instance);
					materialToMesh.Add (materials[m], objects);
				}
			}
					
			// The source is hidden so its geometry is not drawn twice.
			curRenderer.enabled = false;
		}
		
		foreach (DictionaryEntry de in materialToMesh) {
			ArrayList elements = (ArrayList)de.Value;
			MeshCombineUtility.MeshInstance[] instances = (MeshCombineUtility.MeshInstance[])elements.ToArray(typeof(MeshCombineUtility.MeshInstance));
			
			// With a single material, this object's own filter and renderer take the combined
			// mesh.
			if (materialToMesh.Count == 1) {
				// We have only one material, reuse the current game object and mesh renderer
				if (this.GetComponent(typeof(MeshFilter)) == null) {
					gameObject.AddComponent(typeof(MeshFilter));
				}
				
				if (!GetComponent("MeshRenderer")) {
					gameObject.AddComponent<MeshRenderer>();
				}
				
				MeshFilter filter = (MeshFilter)GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
                
				GetComponent<Renderer>().material = (Material)de.Key;
				GetComponent<Renderer>().enabled = true;
			}
			else {
				// We have multiple materials to take care of, build new meshes and create new game objects
				
				GameObject go = new GameObject("Combined mesh");
				go.transform.parent = transform;
				// An identity local transform is needed because the vertices are already in this
				// object's local space.
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
				go.transform.localPosition = Vector3.zero;
				go.AddComponent(typeof(MeshFilter));
				go.AddComponent<MeshRenderer>();
				
				go.GetComponent<Renderer>().material = (Material)de.Key;
				MeshFilter filter = (MeshFilter)go.GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
			}
		}
	}
}
