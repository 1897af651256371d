// Stand-in for the GREE platform SDK (namespace Gree): sign-in of a local user, the local user's best score
// per leaderboard with its rank (kept in a file beside the saves, as the platform keeps it between runs),
// dashboards that only record their parameters, and a wallet that answers unpaid. Not the SDK: only the
// members the game calls. Calls are recorded through UnityEngine.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace Gree
{
	public class User : IUserProfile
	{
		public User(string id, string nickname) { this.id = id; userName = nickname; }
		public string id { get; private set; }
		public string userName { get; private set; }
	}

	public static class Authorizer
	{
		static User _user;
		static string _token;
		internal static User user { get { return _user; } }

		public static bool IsAuthorized() { return _user != null; }
		/// <summary>Signs in the local user of this machine and calls back success.</summary>
		public static void Login(Action<User> success, Action<string> error) {
			_user = new User("1", Environment.UserName);
			_token = Guid.NewGuid().ToString("N");
			Engine.Record("gree: login " + _user.id);
			if (success != null) success(_user);
		}
		public static string GetOAuthAccessToken() { return _token; }
	}

	public static class Platform
	{
		public static User GetLocalUser() { return Authorizer.user; }
	}

	public class Score : IScore
	{
		/// <summary>The local user's best score by leaderboard, a board a line and the last sent last, in a file
		/// beside the saves.</summary>
		static string FilePath() { return PlayerPrefs.filePath + ".gree"; }
		internal static List<KeyValuePair<string, long>> Read() {
			List<KeyValuePair<string, long>> scores = new List<KeyValuePair<string, long>>();
			if (File.Exists(FilePath()))
				foreach (string line in File.ReadAllLines(FilePath())) {
					string[] parts = line.Split('\t');
					scores.Add(new KeyValuePair<string, long>(parts[0], long.Parse(parts[1])));
				}
			return scores;
		}

		public Score(string leaderboardId, long value) { leaderboardID = leaderboardId; this.value = value; rank = 0; }
		public string leaderboardID { get; set; }
		public long value { get; set; }
		public int rank { get; internal set; }

		/// <summary>Keeps the score where it beats the signed-in user's best; calls back whether one is signed in.</summary>
		public void ReportScore(Action<bool> callback) {
			bool ok = Authorizer.IsAuthorized();
			if (ok) {
				List<KeyValuePair<string, long>> scores = Read();
				int i = scores.FindIndex(kv => kv.Key == leaderboardID);
				long best = value;
				if (i >= 0) { best = Math.Max(best, scores[i].Value); scores.RemoveAt(i); }
				scores.Add(new KeyValuePair<string, long>(leaderboardID, best));
				File.WriteAllLines(FilePath(), scores.ConvertAll(kv => kv.Key + "\t" + kv.Value));
			}
			Engine.Record("gree: report score " + value + " to " + leaderboardID + (ok ? "" : " (not signed in)"));
			if (callback != null) callback(ok);
		}
	}

	public class Leaderboard : ILeaderboard
	{
		public string id { get; set; }
		public UserScope userScope { get; set; }
		public TimeScope timeScope { get; set; }
		public IScore localUserScore { get; private set; }

		/// <summary>The boards the user has sent to, the last sent first.</summary>
		public static void LoadLeaderboards(int startIndex, int count, Action<ILeaderboard[]> callback) {
			List<KeyValuePair<string, long>> scores = Score.Read();
			List<ILeaderboard> list = new List<ILeaderboard>();
			for (int i = scores.Count - startIndex; i >= 0 && i < scores.Count && list.Count < count; i--)
				list.Add(new Leaderboard { id = scores[i].Key });
			if (callback != null) callback(list.ToArray());
		}
		/// <summary>The local user's best on this board; being its only player, rank 1.</summary>
		public void LoadScores(Action<bool> callback) {
			List<KeyValuePair<string, long>> scores = Score.Read();
			int i = scores.FindIndex(kv => kv.Key == id);
			bool ok = Authorizer.IsAuthorized() && i >= 0;
			if (ok) localUserScore = new Score(id, scores[i].Value) { rank = 1 };
			if (callback != null) callback(ok);
		}
	}

	public static class Dashboard
	{
		public static void Launch(Hashtable param) {
			List<string> parts = new List<string>();
			foreach (DictionaryEntry e in param) parts.Add(e.Key + "=" + e.Value);
			parts.Sort(StringComparer.Ordinal);
			Engine.Record("gree: dashboard " + string.Join(" ", parts));
		}
	}

	public class PaymentItem
	{
		public readonly string itemId, itemName, imageUrl, description;
		public readonly double unitPrice;
		public readonly int quantity;
		public PaymentItem(string itemId, string itemName, double unitPrice, int quantity, string imageUrl, string description) {
			this.itemId = itemId; this.itemName = itemName; this.unitPrice = unitPrice; this.quantity = quantity;
			this.imageUrl = imageUrl; this.description = description;
		}
	}

	/// <summary>No billing here: a request is cancelled and closed, and a payment never verifies, unless a
	/// test has set paysForTest.</summary>
	public static class Wallet
	{
		public static bool paysForTest;
		static int _paymentNo;

		public static void RequestPayment(List<PaymentItem> items, string message, string callbackUrl,
			Action<string> success, Action<string> unknown, Action<string> finish, Action cancel, Action close) {
			string paymentId = "payment" + (++_paymentNo);
			Engine.Record("gree: payment " + paymentId + " of " + items.Count + " item(s), " + (paysForTest ? "paid (test)" : "unpaid"));
			if (paysForTest) {
				if (success != null) success(paymentId);
				if (finish != null) finish(paymentId);
			} else if (cancel != null) {
				cancel();
			}
			if (close != null) close();
		}
		public static void VerifyPayment(string paymentId, Action<string> success, Action<string> error) {
			if (paysForTest) { if (success != null) success(paymentId); }
			else if (error != null) error("payment " + paymentId + " is not verified");
		}
	}
}
