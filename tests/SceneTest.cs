using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets a fresh engine, host and save folder.</summary>
public abstract class SceneTest : IDisposable {
	protected readonly Host host;
	readonly string dir = Path.Combine(Path.GetTempPath(), "racing-test-" + Guid.NewGuid().ToString("N"));

	protected SceneTest(string rule = "Rule_Gold") {
		host = new Host(1280, rule, dir);
	}

	protected Player player { get { return Player.GetInstance(); } }

	/// <summary>Runs host steps, as on the host's command line.</summary>
	protected void Run(params string[] steps) {
		foreach (string step in steps) host.Step(step);
	}

	public void Dispose() {
		Assert.Empty(Engine.Errors);
		if (Directory.Exists(dir)) Directory.Delete(dir, true);
	}
}
