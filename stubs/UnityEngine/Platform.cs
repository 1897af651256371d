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
		public void Call(string method, params object[] args) { Engine.Record("android: " + _className + "." + method + Args(args)); }
		public T Call<T>(string method, params object[] args) { Call(method, args); return default(T); }
		public void CallStatic(string method, params object[] args) { Engine.Record("android: " + _className + "." + method + Args(args)); }
		public T CallStatic<T>(string method, params object[] args) { CallStatic(method, args); return default(T); }
		public T GetStatic<T>(string field) { Engine.Record("android: " + _className + "." + field); return default(T); }
		public void Dispose() { }
	}
	public partial class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public enum UserScope { Global = 0, FriendsOnly = 1 }
	public enum TimeScope { Today = 0, Week = 1, AllTime = 2 }
	public enum UserState { Online = 0, OnlineAndAway = 1, OnlineAndBusy = 2, Offline = 3, Playing = 4 }

	public partial struct Range
	{
		public int from, count;
		public Range(int from, int count) { this.from = from; this.count = count; }
	}

	public partial interface IUserProfile
	{
		string userName { get; }
		string id { get; }
		bool isFriend { get; }
		UserState state { get; }
		Texture2D image { get; }
	}
	public partial interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		void LoadFriends(Action<bool> callback);
		IUserProfile[] friends { get; }
		bool authenticated { get; }
		bool underage { get; }
	}
	public partial interface IScore
	{
		void ReportScore(Action<bool> callback);
		string leaderboardID { get; set; }
		long value { get; set; }
		DateTime date { get; }
		string formattedValue { get; }
		string userID { get; }
		int rank { get; }
	}
	public partial interface ILeaderboard
	{
		void SetUserFilter(string[] userIDs);
		void LoadScores(Action<bool> callback);
		bool loading { get; }
		string id { get; set; }
		UserScope userScope { get; set; }
		Range range { get; set; }
		TimeScope timeScope { get; set; }
		IScore localUserScore { get; }
		uint maxRange { get; }
		IScore[] scores { get; }
		string title { get; }
	}
}
