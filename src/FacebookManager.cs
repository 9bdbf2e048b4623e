/*
 * Wraps the Facebook SDK's static FB calls in one lazily made instance that lasts the whole
 * process. Each request builds its SDK callback with Reply, which passes the SDK's error text to
 * the fail action and otherwise passes the result to the success action. Score replies are
 * unpacked into LeaderboardEntry rows, and picture replies give back the result's texture.
 * Invitations and wall posts have no caller callbacks and only log their errors.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook;

/// <summary>
/// The project's wrapper around Facebook's SDK. One instance serves the whole run and outlives scene
/// changes. Failures reach the fail callbacks with the SDK's reason.
/// </summary>
public class FacebookManager {

	private static FacebookManager instance;

	public static FacebookManager Instance {
		get {
			if (instance == null) {
				instance = new FacebookManager ();
			}
			return instance;
		}
	}

	public bool InitCalled { get; private set; }

	public bool LoggedIn {
		get { return FB.IsLoggedIn; }
	}

	public string UserID {
		get { return FB.UserId; }
	}

	public void Initialize (Action callback) {
		// Set before FB.Init, so it reads true even if the init callback never comes.
		InitCalled = true;
		FB.Init (callback);
	}

	public void Login (string scope, Action success, Action<string> fail) {
		FB.Login (scope, Reply (result => success (), fail));
	}

	public void SendInvitations (string message, string title) {
		FB.AppRequest (message, title, Reply (result => { }, reason => Debug.LogError (reason)));
	}

	public void PostToWall (int score) {
		FB.Feed ("I scored " + score + "! Try to chase me down now!", Reply (result => { }, reason => Debug.LogError (reason)));
	}

	/// <summary>
	/// The app's scores, highest first.
	/// </summary>
	public void RequestScores (Action<List<LeaderboardEntry>> success, Action<string> fail) {
		FB.API ("/app/scores", HttpMethod.GET, Reply (result => {
			List<LeaderboardEntry> leaderboard = new List<LeaderboardEntry> ();
			// Rows keep the reply's order. A reply that is not shaped as data rows with a user id,
			// name and score throws a cast or key error inside the callback.
			foreach (Dictionary<string, object> row in (List<object>)result.ResultDictionary ["data"]) {
				Dictionary<string, object> user = (Dictionary<string, object>)row ["user"];
				LeaderboardEntry entry = new LeaderboardEntry ();
				entry.Id = (string)user ["id"];
				entry.Name = (string)user ["name"];
				entry.Score = Convert.ToInt32 (row ["score"]);
				leaderboard.Add (entry);
			}
			success (leaderboard);
		}, fail));
	}

	public void PostScore (int score, Action success, Action<string> fail) {
		Dictionary<string, string> form = new Dictionary<string, string> ();
		form ["score"] = score.ToString ();
		FB.API ("/me/scores", HttpMethod.POST, Reply (result => success (), fail), form);
	}

	public void RequestPicture (string id, int width, int height, bool square, Action<Texture2D> success, Action<string> fail) {
		string query = "/" + id + "/picture?width=" + width + "&height=" + height;
		if (square) {
			query += "&type=square";
		}
		FB.API (query, HttpMethod.GET, Reply (result => success (result.Texture), fail));
	}

	static FacebookDelegate Reply (Action<FBResult> success, Action<string> fail) {
		return result => {
			// Any non-null error, even an empty one, counts as a failure.
			if (result.Error != null) {
				fail (result.Error);
			} else {
				success (result);
			}
		};
	}
}
