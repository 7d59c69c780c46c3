using System;
using UnityEngine;

/// <summary>
/// Builds objects as a scene file holds them, and sends contacts to both objects, as the physics
/// sends them. PlayerLoop.NewScene starts a scene and PlayerLoop.Open wakes it.
/// </summary>
public static class Host
{
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent) go.transform.parent = parent.transform;
		if (tag != null) go.tag = tag;
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}
	public static void Trigger(GameObject a, GameObject b)
	{
		a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
		b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
	}

	public static void Collide(GameObject a, GameObject b)
	{
		a.SendMessage("OnCollisionEnter", new Collision(b));
		b.SendMessage("OnCollisionEnter", new Collision(a));
	}
}
