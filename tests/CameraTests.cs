/*
 * Checks the camera and render scripts frame by frame. Each test builds a small scene through
 * Host, opens it with PlayerLoop, feeds input through Input's touches and axes, and compares
 * positions, angles and mesh data with worked values. Vectors are compared by Near within a
 * distance, and angles through eulerAngles, where a negative pitch reads back wrapped into 0 to
 * 360. Gizmo drawing is read from the shapes Gizmos records, and combined meshes come from
 * MeshCombineUtility, which shifts each part's triangle indices by the vertices already added.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
	/// <summary>
	/// Passes when the two points lie closer than within, 0.01 by default; a failure message shows
	/// both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float within = 0.01f)
	{
		Assert.True((expected - actual).magnitude < within, "expected " + expected + ", was " + actual);
	}

	/// <summary>
	/// Tagged MainCamera, the tag Unity uses for Camera.main, so scripts that look for the main
	/// camera find this one.
	/// </summary>
	static Camera MainCamera(Vector3 at)
	{
		GameObject go = Host.Obj("Main Camera", tag: "MainCamera");
		go.transform.position = at;
		return Host.Add<Camera>(go);
	}

	[Fact]
	public void C1_FollowCameraKeepsItsOffsetTurnsWithTheTargetAndLooksAtIt()
	{
		GameObject car = Host.Obj("Car");
		GameObject cam = Host.Obj("Camera");
		cam.transform.position = new Vector3(0, 3, -10);
		Host.Add<FollowCamera>(cam, f => f.target = car);
		PlayerLoop.Open();
		PlayerLoop.Frame();
		car.transform.position = new Vector3(10, 0, 5);
		PlayerLoop.Frame();
		// The camera began 3 up and 10 behind a car at the origin, so the kept offset (0, 3, −10)
		// added to the car at (10, 0, 5) gives (10, 3, −5).
		Near(new Vector3(10, 3, -5), cam.transform.position);
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		PlayerLoop.Run(10f);
		// A 90-degree turn about y takes the offset's (0, 0, −10) to (−10, 0, 0); added to the car
		// at (10, 0, 5), with the height 3, that is (0, 3, 5). The looser 0.1 covers ten seconds
		// of settling.
		Near(new Vector3(0, 3, 5), cam.transform.position, 0.1f);
		Vector3 toCar = car.transform.position - cam.transform.position;
		// The camera's forward, its rotation applied to +z, must be the unit vector toward the
		// car.
		Near(toCar / toCar.magnitude, cam.transform.rotation * new Vector3(0, 0, 1));
	}

	[Fact]
	public void C2_OrbitFollowsTheMouseAtItsDistanceWithThePitchHeld()
	{
		GameObject target = Host.Obj("Target");
		target.transform.position = new Vector3(1, 0, 0);
		GameObject cam = Host.Obj("Camera");
		cam.transform.eulerAngles = new Vector3(10, 0, 0);
		Host.Add<Rigidbody>(cam);
		Host.Add<RCCCameraOrbit>(cam, o => o.target = target.transform);
		PlayerLoop.Open();
		Input.axes["Mouse X"] = 1;
		PlayerLoop.Frame();
		// The orbit is expected to set freezeRotation on this body so physics cannot turn the
		// camera.
		Assert.True(cam.GetComponent<Rigidbody>().freezeRotation);
		// One unit of Mouse X for one frame is expected to add 5 degrees of yaw, while the pitch
		// stays at the starting 10 and the camera stays 10 from the target.
		Assert.Equal(5, cam.transform.eulerAngles.y, 2);
		Assert.Equal(10, cam.transform.eulerAngles.x, 2);
		Assert.Equal(10, (cam.transform.position - target.transform.position).magnitude, 3);
		Input.axes["Mouse Y"] = -100;
		PlayerLoop.Frame();
		// A large downward Mouse Y is expected to stop the pitch at 80 degrees.
		Assert.Equal(80, cam.transform.eulerAngles.x, 2);
		Input.axes["Mouse Y"] = 100;
		PlayerLoop.Frame();
		// A large upward Mouse Y is expected to stop it at −20, which eulerAngles reads as 340.
		Assert.Equal(340, cam.transform.eulerAngles.x, 2);
	}

	/// <summary>
	/// Replaces every finger with a Moved touch at the given points and runs one frame, so each
	/// call is one step of a gesture.
	/// </summary>
	static void Touches(params Vector2[] at)
	{
		Input.touches = at.Select(p => new Touch { phase = TouchPhase.Moved, position = p }).ToList();
		PlayerLoop.Frame();
	}

	[Fact]
	public void C3_OneFingerPansTwoFingersPinchAndTurn()
	{
		Camera cam = MainCamera(Vector3.zero);
		Host.Add<TouchCamera>(cam.gameObject);
		PlayerLoop.Open();
		Touches(new Vector2(100, 100));
		Touches(new Vector2(160, 100));
		// A 60-pixel drag to the right is expected to move the camera one unit the other way, to x
		// = −1.
		Near(new Vector3(-1, 0, 0), cam.transform.position);
		Touches(new Vector2(300, 300), new Vector2(500, 300));
		Touches(new Vector2(200, 300), new Vector2(600, 300));
		// The fingers spread from 200 to 400 pixels apart, and orthographicSize is expected to
		// become 2.5.
		Assert.Equal(2.5f, cam.orthographicSize, 3);
		Touches(new Vector2(400, 100), new Vector2(400, 500));
		// The line between the fingers turns from horizontal to vertical, a quarter turn, and the
		// roll is expected to read 270. The position check after it shows that two-finger gestures
		// do not pan.
		Assert.Equal(270, cam.transform.eulerAngles.z, 2);
		Near(new Vector3(-1, 0, 0), cam.transform.position);
	}

	[Fact]
	public void C4_ACarSetsTheMainCamerasDistanceAndHeight()
	{
		RCCCarCamera carCamera = Host.Add<RCCCarCamera>(MainCamera(Vector3.zero).gameObject);
		// The car's RCCCarCameraConfig is expected to copy its distance and height into the main
		// camera's RCCCarCamera when the scene opens.
		Host.Add<RCCCarCameraConfig>(Host.Obj("Car"), c => { c.distance = 8; c.height = 3; });
		PlayerLoop.Open();
		Assert.Equal(8, carCamera.distance);
		Assert.Equal(3, carCamera.height);
	}

	[Fact]
	public void C5_ATouchThatBeginsOverAColliderSendsItOnMouseDown()
	{
		MainCamera(Vector3.zero);
		Host.Add<OnTouchDown>(Host.Obj("Touch"));
		Probe near = Host.Add<Probe>(Host.Obj("Near")), far = Host.Add<Probe>(Host.Obj("Far"));
		near.transform.position = new Vector3(0, 0, 10);
		far.transform.position = new Vector3(0, 0, 20);
		Host.Add<BoxCollider>(near.gameObject, b => b.size = new Vector3(2, 2, 2));
		Host.Add<BoxCollider>(far.gameObject, b => b.size = new Vector3(2, 2, 2));
		PlayerLoop.Open();
		// Only the Began touch at (400, 300) should click. The Moved frame at the same point adds
		// nothing, the Began touch at (10, 10) hits no box, and the far box behind the near one
		// gets no click.
		Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(400, 300) });
		PlayerLoop.Frame();
		Input.touches[0] = new Touch { phase = TouchPhase.Moved, position = new Vector2(400, 300) };
		PlayerLoop.Frame();
		Input.touches[0] = new Touch { phase = TouchPhase.Began, position = new Vector2(10, 10) };
		PlayerLoop.Frame();
		Assert.Equal(1, near.clicks);
		Assert.Equal(0, far.clicks);
	}

	/// <summary>
	/// Adds a child holding a unit quad of four vertices, split into submeshes (0, 1, 2) and (1, 3,
	/// 2) and drawn with the given materials, so tests can tell which submesh went where.
	/// </summary>
	static MeshFilter Part(GameObject parent, Vector3 at, params Material[] materials)
	{
		GameObject go = Host.Obj("Part", parent);
		go.transform.position = at;
		Host.Add<MeshRenderer>(go).sharedMaterials = materials;
		Mesh mesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 1, 0) }, subMeshCount = 2 };
		mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
		mesh.SetTriangles(new[] { 1, 3, 2 }, 1);
		return Host.Add<MeshFilter>(go, f => f.sharedMesh = mesh);
	}

	[Fact]
	public void R1_ActiveChildMeshesBecomeOneMeshInThisObjectsSpace()
	{
		Material stone = new Material("Stone");
		GameObject scenery = Host.Obj("Scenery");
		scenery.transform.position = new Vector3(2, 0, 0);
		MeshFilter a = Part(scenery, new Vector3(5, 0, 0), stone), b = Part(scenery, new Vector3(2, 0, 3), stone);
		// An inactive part, which the combined mesh is expected to leave out: 2 parts × 4 vertices
		// = 8.
		Part(scenery, new Vector3(9, 9, 9), stone).gameObject.SetActive(false);
		Host.Add<CombineChildren>(scenery);
		PlayerLoop.Open();
		PlayerLoop.Frame();
		Mesh combined = scenery.GetComponent<MeshFilter>().mesh;
		Assert.Equal(8, combined.vertices.Length);
		// Vertices land in the scenery's space. Part a's first vertex is at world (5, 0, 0), and
		// subtracting the scenery's (2, 0, 0) gives (3, 0, 0). Vertex 6 is part b's third vertex,
		// (0, 1, 0), at world (2, 1, 3), which gives (0, 1, 3).
		Near(new Vector3(3, 0, 0), combined.vertices[0]);
		Near(new Vector3(0, 1, 3), combined.vertices[6]);
		// With one material only submesh 0 of each part is taken, and b's triangle (0, 1, 2) is
		// shifted by a's four vertices to (4, 5, 6).
		Assert.Equal(new[] { 0, 1, 2, 4, 5, 6 }, combined.GetTriangles(0));
		Assert.Same(stone, scenery.GetComponent<Renderer>().material);
		// The parts' own renderers are expected to be turned off so the quads are not drawn twice.
		Assert.False(a.GetComponent<Renderer>().enabled || b.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void R1_EachMaterialGetsItsOwnMeshAndExtraMaterialsReuseTheLastSubmesh()
	{
		Material stone = new Material("Stone"), grass = new Material("Grass"), moss = new Material("Moss");
		GameObject scenery = Host.Obj("Scenery");
		// Three materials on a two-submesh part: stone takes submesh 0, grass takes submesh 1, and
		// moss, which has no submesh of its own, is expected to reuse submesh 1.
		Part(scenery, Vector3.zero, stone, grass, moss);
		Host.Add<CombineChildren>(scenery);
		PlayerLoop.Open();
		PlayerLoop.Frame();
		// One child named "Combined mesh" per material is expected under the scenery.
		Renderer[] combined = scenery.GetComponentsInChildren(typeof(Renderer)).Cast<Renderer>().Where(r => r.name == "Combined mesh").ToArray();
		Assert.Equal(3, combined.Length);
		int[] Triangles(Material m) { return combined.Single(r => r.material == m).GetComponent<MeshFilter>().mesh.GetTriangles(0); }
		Assert.Equal(new[] { 0, 1, 2 }, Triangles(stone));
		Assert.Equal(new[] { 1, 3, 2 }, Triangles(grass));
		Assert.Equal(new[] { 1, 3, 2 }, Triangles(moss));
	}

	[Fact]
	public void R2_WaveOffsetFollowsSpeedScaleAndTimeWrapped()
	{
		Material water = new Material("Water");
		water.SetVector("WaveSpeed", new Vector4(0.5f, 1.5f, -0.25f, 2));
		water.SetFloat("_WaveScale", 0.5f);
		GameObject pool = Host.Obj("Water");
		Host.Add<MeshRenderer>(pool).sharedMaterial = water;
		Host.Add<UnityStandardAssets.Water.WaterBasic2>(pool);
		PlayerLoop.Open();
		Time.time = 39.99f;
		PlayerLoop.Frame(0.01f);
		Vector4 offset = water.GetVector("_WaveOffset");
		// The expected offsets are the WaveSpeed components wrapped into [0, 1): 0.5 stays, 1.5
		// becomes 0.5, −0.25 becomes 0.75 and 2 becomes 0. So at this time and scale the unwrapped
		// offset equals WaveSpeed itself, and rounding to three places absorbs float error.
		Assert.Equal(new[] { 0.5f, 0.5f, 0.75f, 0 }, new[] { offset.x, offset.y, offset.z, offset.w }.Select(f => (float)System.Math.Round(f, 3)));
	}

	[Fact]
	public void R3_GizmosDrawWaypointsTheirLinksAndBrakeZoneBoxes()
	{
		GameObject route = Host.Obj("Route");
		Vector3[] points = { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 0, 10) };
		RCCAIWaypointsContainer w = Host.Add<RCCAIWaypointsContainer>(route);
		foreach (Vector3 p in points)
		{
			Transform t = Host.Obj("Waypoint", route).transform;
			t.position = p;
			w.waypoints.Add(t);
		}
		GameObject zone = Host.Obj("BrakeZone");
		zone.transform.position = new Vector3(5, 0, 0);
		Host.Add<BoxCollider>(zone, b => b.size = new Vector3(4, 2, 6));
		Host.Add<RCCAIBrakeZonesContainer>(route).brakeZones.Add(zone.transform);
		PlayerLoop.Open();
		// OnDrawGizmos is sent by hand, as the editor's scene view would call it, and Gizmos
		// records each shape.
		route.SendMessage("OnDrawGizmos");
		// Each of the three waypoints is expected to get a solid sphere of radius 2 and a wire
		// sphere of radius 20.
		Assert.Equal(3, Gizmos.drawn.Count(s => s.kind == "sphere" && s.radius == 2));
		Assert.Equal(3, Gizmos.drawn.Count(s => s.kind == "wiresphere" && s.radius == 20));
		var lines = Gizmos.drawn.Where(s => s.kind == "line").Select(s => (s.from.ToString(), s.to.ToString())).ToArray();
		// The links are expected in this order: 0 to 1, 2 back to 0, then 1 to 2.
		Assert.Equal(new[] { (points[0].ToString(), points[1].ToString()), (points[2].ToString(), points[0].ToString()), (points[1].ToString(), points[2].ToString()) }, lines);
		Gizmos.Shape box = Gizmos.drawn.Single(s => s.kind == "cube");
		Near(new Vector3(4, 2, 6), box.to);
		// DrawCube records its size in to and its center in from. The cube is expected at the
		// collider's 4 × 2 × 6 size, and its center, taken through the matrix recorded with it,
		// must land on the zone's position.
		Near(zone.transform.position, box.matrix.MultiplyPoint(box.from));
	}
}
