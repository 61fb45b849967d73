// Tests share the engine's one static world: they run one at a time, each from a fresh world with its
// own PlayerPrefs file.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class world : IDisposable {
	protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	public world () {
		Host.Reset(prefsFile);
		Host.sceneLoader = null;
	}

	public virtual void Dispose () {
		if (File.Exists(prefsFile)) File.Delete(prefsFile);
	}

	// No script threw while the frames ran.
	protected static void NoErrors () {
		Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors));
	}
}
