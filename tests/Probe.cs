using System.Collections.Generic;
using UnityEngine;

/// <summary>A test's own script: notes each copy that wakes and each OnMouseDown it receives.</summary>
public class Probe : MonoBehaviour
{
	public static List<Probe> woken = new List<Probe>();
	public int clicks;
	void Awake() { woken.Add(this); }
	void OnMouseDown() { clicks++; }
}
