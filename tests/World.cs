using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, with what the scripts log kept in log.
/// </summary>
public abstract class World {
	protected StringWriter log = new StringWriter();

	protected World () {
		Application.Reset();
		Console.SetOut(log);
	}
}
