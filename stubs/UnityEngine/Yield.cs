// Stand-in for the Unity engine: yield instructions, AsyncOperation and WWW (a real HTTP GET through .NET's HttpClient).
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	/// <summary>A level load: it completes on the frame after allowSceneActivation is true.</summary>
	public class AsyncOperation : YieldInstruction
	{
		readonly Action onDone;
		internal AsyncOperation(Action onDone) { this.onDone = onDone; }

		public bool isDone { get; private set; }
		public bool allowSceneActivation { get; set; } = true;

		internal void Finish()
		{
			isDone = true;
			onDone?.Invoke();
		}
	}

	public class WWW : IDisposable
	{
		internal static int inFlight;
		readonly Task<string> request;

		public WWW(string url)
		{
			Interlocked.Increment(ref inFlight);
			request = Get(url);
		}

		async Task<string> Get(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
					return await client.GetStringAsync(url);
			}
			catch (Exception e)
			{
				error = e.Message;
				return "";
			}
			finally { Interlocked.Decrement(ref inFlight); }
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string text { get { return isDone ? request.Result : ""; } }
		public string error { get; private set; }
		/// <summary>
		/// This does nothing, so a pending request runs to its end, while Unity's WWW aborts it.
		/// </summary>
		public void Dispose() { }
	}
}
