using System;
using System.IO;
using GameServerStandIn;
using Ire;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ire.Tests
{
	/// <summary>
	/// A fresh engine, a server stand-in on a free port with the seed account, and the camp started
	/// against it.
	/// </summary>
	public sealed class TestCamp : IDisposable
	{
		public readonly GameServer Server;
		public readonly CampMgr Camp;

		public TestCamp()
		{
			EngineHost.Reset();
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "Ire", "tests-" + Guid.NewGuid().ToString("N"));
			Server = new GameServer(Path.Combine(AppContext.BaseDirectory, "seed.json"));
			WebController.ServerUrl = "http://127.0.0.1:" + GameServer.FreePort() + "/";
			Server.Start(WebController.ServerUrl);
			Camp = new GameObject("Camp").AddComponent<CampMgr>();
			Assert.True(EngineHost.RunUntil(() => Camp.IsStarted));
		}

		public void Dispose()
		{
			Server.Stop();
		}

		public static T Child<T>(Component root, string path) where T : Component
		{
			return root.transform.Find(path).GetComponent<T>();
		}
	}
}
