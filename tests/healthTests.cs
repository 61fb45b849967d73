// The rules every job rests on: health labels its children, damage takes armor first, i-frames.
using UnityEngine;
using Xunit;

public class healthTests : world {

	// A prefab with health and a child collider, instantiated and stepped a frame.
	static health Spawn (float hp, float armor, bool pussy) {
		GameObject root = build.Obj("Target");
		health h = root.AddComponent<health>();
		h.currentHealth = hp;
		h.maxHealth = hp;
		h.armor = armor;
		h.pussy = pussy;
		h.transform.position = Vector3.zero;
		GameObject child = build.Obj("Hitbox", root.transform);
		build.Box(child, Vector3.one);
		build.Prefab(root);
		GameObject copy = Object.Instantiate(root, Vector3.zero, Quaternion.identity) as GameObject;
		Host.Step();
		return copy.GetComponent<health>();
	}

	// Start gives the child a messenger to the root; its damage takes armor first.
	[Fact]
	public void MessengerDamageTakesArmorFirstThenHealth () {
		health h = Spawn(3, 1, false);
		healthMessenger m = h.transform.FindChild("Hitbox").GetComponent<healthMessenger>();
		Assert.Same(h.gameObject, m.target);
		m.takeDamage(1);
		Assert.Equal(0f, h.armor);
		Assert.Equal(3f, h.currentHealth);
		Host.Step();
		m.takeDamage(1);
		Assert.Equal(2f, h.currentHealth);
		NoErrors();
	}

	[Fact]
	public void SecondHitInsideTheIFramesIsIgnored () {
		health h = Spawn(3, 0, true);
		healthMessenger m = h.transform.FindChild("Hitbox").GetComponent<healthMessenger>();
		m.takeDamage(1);
		m.takeDamage(1);
		Assert.Equal(2f, h.currentHealth);
		Host.Step(10);
		m.takeDamage(1);
		Assert.Equal(1f, h.currentHealth);
		NoErrors();
	}
}
