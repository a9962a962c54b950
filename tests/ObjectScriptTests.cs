/*
 * Builds lone objects in an empty scene and drives their scripts frame by frame: Health's damage,
 * healing and single death, the two timed destroyers, the orbiting showcase camera and the joint
 * gizmo. The checks read object counts by name, positions and the engine's list of drawn gizmos.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Health, timed removal, the showcase camera and the joint gizmos.</summary>
public class ObjectScriptTests
{
	/// <summary>
	/// Runs one frame after setup, so the new Health has had its first frame before a test damages
	/// it.
	/// </summary>
	static Health Enemy(string tag, GameObject replacement, GameObject explosion)
	{
		var enemy = new GameObject("enemy") { tag = tag };
		var health = enemy.AddComponent<Health>();
		health.replaceWhenDead = true;
		health.deadReplacement = replacement;
		health.makeExplosion = true;
		health.explosion = explosion;
		Engine.Frame();
		return health;
	}

	[Fact]
	public void HealthTakesDamageHealsUpToMaxAndDiesOnce()
	{
		Play.Scene();
		var health = Enemy("Untagged", Engine.Prefab("wreck"), Engine.Prefab("blast"));
		health.ChangeHealth(-30);
		health.ChangeHealth(50);
		// The heal before this crosses the maximum. Only if it was clipped there does this hit
		// leave so little health that the single point below kills.
		health.ChangeHealth(-99);
		Engine.Frame();
		Assert.True(health.gameObject);

		health.ChangeHealth(-1);
		// This hit lands after death and must not spawn a second wreck or blast: each count below
		// stays at one.
		health.ChangeHealth(-10);
		Engine.Frame();
		Assert.False(health.gameObject);
		Assert.Equal(1, Play.Count("wreck(Clone)"));
		Assert.Equal(1, Play.Count("blast(Clone)"));
	}

	[Fact]
	public void HealthLeavesNoReplacementForNotEnemy()
	{
		Play.Scene();
		var health = Enemy("NotEnemy", Engine.Prefab("wreck"), Engine.Prefab("blast"));
		health.ChangeHealth(-100);
		Engine.Frame();
		// The NotEnemy tag skips the replacement but still makes the explosion.
		Assert.Equal(0, Play.Count("wreck(Clone)"));
		Assert.Equal(1, Play.Count("blast(Clone)"));
	}

	[Fact]
	public void TimedDestroyersRemoveTheirObjectOnTime()
	{
		Play.Scene();
		new GameObject("flash").AddComponent<TimedObjectDestroyer>().lifeTime = 2;
		// destroyTimed asks again every frame; the first, earliest request wins.
		new GameObject("fruit").AddComponent<destroyTimed>().destroyTime = 1;
		// After 0.9 s the fruit, due at 1 s, is still there. After 1.1 s it is gone while the
		// flash, due at 2 s, remains. After 2.1 s the flash is gone too.
		Engine.Run(0.9f);
		Assert.Equal(1, Play.Count("fruit"));
		Engine.Run(0.2f);
		Assert.Equal(0, Play.Count("fruit"));
		Assert.Equal(1, Play.Count("flash"));
		Engine.Run(1f);
		Assert.Equal(0, Play.Count("flash"));
	}

	[Fact]
	public void ShowcaseCameraOrbitsItsPivot()
	{
		Play.Scene();
		var pivot = new GameObject("pivot");
		pivot.transform.position = new Vector3(1, 0, 0);
		var cam = new GameObject("cam");
		cam.transform.position = new Vector3(1, 2, -10);
		cam.AddComponent<showcasecam>().rotationPoint = pivot.transform;
		Engine.Run(1);
		var p = cam.transform.position;
		// 20 degrees a second round world up through the pivot.
		Assert.Equal(-10 * System.Math.Sin(20 * System.Math.PI / 180), p.x - 1, 2);
		Assert.Equal(-10 * System.Math.Cos(20 * System.Math.PI / 180), p.z, 2);
		Assert.Equal(2, p.y, 3);
	}

	[Fact]
	public void JointGizmoDrawsADotAndALineToEachChild()
	{
		Play.Scene();
		var joint = new GameObject("joint");
		joint.AddComponent<VisualizeJoint>();
		foreach (var x in new[] { 1, 2 }) {
			var child = new GameObject("bone" + x);
			child.transform.position = new Vector3(x, 0, 0);
			child.transform.parent = joint.transform;
		}
		// The children sit at x 1 and 2 under a joint at the origin, so the last line drawn runs
		// from the origin to the second child.
		Engine.Frame();
		var drawn = Engine.DrawGizmos();
		Assert.Equal(new[] { "Sphere", "Line", "Line" }, drawn.Select(d => d.kind));
		Assert.All(drawn, d => Assert.Equal(Color.red.ToString(), d.style));
		Assert.Equal("(0.00, 0.00, 0.00) to (2.00, 0.00, 0.00)", drawn[2].text);
	}
}
