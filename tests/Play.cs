using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one per process, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the engine's frames for the tests.</summary>
static class Play
{
	static bool registered;

	/// <summary>A new game in an empty scene, for scripts that no level holds.</summary>
	public static void Scene()
	{
		if (!registered)
			Engine.AddLevel("empty", () => { });
		registered = true;
		Engine.Start("empty");
	}

	public static int Count(string name) { return Engine.Objects.Count(g => g.name == name); }
}
