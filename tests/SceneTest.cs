// Each test builds the objects that a scene would hold, as the host does, on a new engine.
using System;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	/// <summary>
	/// Each test starts on a freshly reset engine.
	/// </summary>
	protected SceneTest() => Engine.Reset();

	// An object in the scene holding the script T and the other parts; returns the script.
	protected static T New<T>(string name, params Type[] parts) where T : Component =>
		(T)Engine.Create(name, parts.Prepend(typeof(T)).ToArray()).GetComponent(typeof(T));

	protected static string Text(Component part) => part.GetComponent<TextMesh>().text;
}
