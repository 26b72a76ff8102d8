// Stand-in for the Unity engine's Android bridge and the billing SDK behind it: the activity's "order" is recorded and answered unpaid.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" && typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
			return default(T);
		}

		/// <summary>The billing stand-in: an order is recorded and printed; it is never paid, so no payment message follows.</summary>
		public void Call(string methodName, params object[] args)
		{
			string line = methodName + " " + string.Join(" ", args);
			if (className == "com.unity3d.player.UnityPlayerActivity" && methodName == "order") Engine.orders.Add(line);
			Debug.Log("[billing stand-in] " + line + ": not paid");
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
