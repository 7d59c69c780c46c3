// Stand-ins for the outside code the commit lacks, that no registry serves.
using System;
using UnityEngine;

/// <summary>Stand-in for the vehicle-physics package's car controller: no physics, only the
/// members the game's scripts use.</summary>
public class RCCCarControllerV2 : MonoBehaviour
{
	public static RCCCarControllerV2 instance;
	public bool steeringWheelControl = true;
	void Awake() { instance = this; }
}

/// <summary>Stand-in for the vehicle-physics package's car camera: no camera work, only the
/// members the game's scripts use.</summary>
public class RCCCarCamera : MonoBehaviour
{
	public static RCCCarCamera instance;
	public float distance = 6, height = 2;
	void Awake() { instance = this; }
}

/// <summary>Stand-in for the ad networks: each call prints what an ad network would be asked to
/// show or hide, and nothing more.</summary>
public class AdsManager
{
	static AdsManager instance;
	public static AdsManager Instance { get { return instance ?? (instance = new AdsManager()); } }
	static void Ask(string what) { Console.WriteLine("[ads] " + what); }
	public void HideBanner() { Ask("hide banner"); }
	public void ShowBannerAtTop() { Ask("show banner at top"); }
	public void ShowInterstitialAndHeyzapFunc() { Ask("show interstitial"); }
	public void ShowInterstitialAndUnityAndHeyzapFunc() { Ask("show interstitial"); }
	public void ShowUnityAndInterstitialAndHeyzapFunc() { Ask("show interstitial"); }
}

/// <summary>Stand-in for the standard-assets script that combines meshes: Combine returns one
/// mesh holding every instance's vertices moved through its matrix, and the triangles of its
/// submesh, renumbered. Triangle strips are not built: the list stays a plain triangle list.</summary>
public class MeshCombineUtility
{
	public struct MeshInstance
	{
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	public static Mesh Combine(MeshInstance[] combines, bool generateStrips)
	{
		var vertices = new System.Collections.Generic.List<Vector3>();
		var triangles = new System.Collections.Generic.List<int>();
		foreach (MeshInstance combine in combines)
		{
			int offset = vertices.Count;
			foreach (Vector3 v in combine.mesh.vertices) vertices.Add(combine.transform.MultiplyPoint(v));
			foreach (int index in combine.mesh.GetTriangles(combine.subMeshIndex)) triangles.Add(index + offset);
		}
		Mesh mesh = new Mesh { name = "Combined Mesh", vertices = vertices.ToArray() };
		mesh.SetTriangles(triangles.ToArray(), 0);
		return mesh;
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Stand-in for Unity Ads: the scripts import the namespace and call nothing in it.</summary>
	public static class Advertisement { }
}

namespace Holoville.HOTween
{
	/// <summary>Stand-in for the HOTween tweening library: imported, nothing in it called.</summary>
	public class HOTween { }
}
