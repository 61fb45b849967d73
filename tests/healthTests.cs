// The rules every job rests on: health labels its children, damage takes armor first, i-frames, hearts.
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

	// Drawn at a shown multiplier of 2, a full 4 health is two full hearts and no empty ones.
	[Fact]
	public void HeartsShowHealthOverTheShownMultiplier () {
		health h = build.Obj("Target").AddComponent<health>();
		h.currentHealth = h.maxHealth = 4;
		h.shownDamageMultiplier = 2;
		h.drawHealth = true;
		h.fullHealth = build.Obj("Full").transform;
		h.emptyHealth = build.Obj("Empty").transform;
		for (int i = 1; i <= 4; i++) {
			build.Obj(i.ToString(), h.fullHealth);
			build.Obj(i.ToString(), h.emptyHealth);
		}
		Host.Step(2);
		string shown = "";
		for (int i = 1; i <= 4; i++) shown += (h.fullHealth.FindChild(i.ToString()).gameObject.activeSelf ? "F" : "") + (h.emptyHealth.FindChild(i.ToString()).gameObject.activeSelf ? "E" : "") + ".";
		Assert.Equal("F.F...", shown);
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
