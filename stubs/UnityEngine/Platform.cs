// Stand-in for the Unity engine (UnityEngine, UnityEngine.SocialPlatforms): the Android bridge, whose calls
// are only recorded, and the social-platform interfaces the GREE SDK implements.
using System;

namespace UnityEngine
{
	/// <summary>The device side of a Java class: each call is recorded, nothing else.</summary>
	public partial class AndroidJavaObject : IDisposable
	{
		protected readonly string _className;
		public AndroidJavaObject(string className, params object[] args) { _className = className; Engine.Record("android: new " + className + Args(args)); }
		protected static string Args(object[] args) { return "(" + string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a == null ? "null" : a.ToString())) + ")"; }
		public void CallStatic(string method, params object[] args) { Engine.Record("android: " + _className + "." + method + Args(args)); }
		public void Dispose() { }
	}
	public partial class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public enum UserScope { FriendsOnly = 1 }
	public enum TimeScope { Today = 0 }

	public partial interface IUserProfile
	{
	}
	public partial interface IScore
	{
	}
	public partial interface ILeaderboard
	{
	}
}
