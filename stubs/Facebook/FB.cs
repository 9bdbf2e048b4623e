// Stand-in for Facebook's SDK for Unity and the Graph service behind it. No network: the accounts come
// from the text file named by the environment variable FACEBOOK_PLAYERS, one player a line, "id score name";
// the first line is the account that the login dialog signs in. Answers come at once, already parsed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Facebook
{
	/// <summary>
	/// Init reads the accounts and signs out, Login signs in, and AppRequest, Feed and API refuse
	/// until then; each call answers through the callback with an FBResult that holds either Error
	/// or a one-key ResultDictionary, and requests and posts share one running counter for their
	/// ids.
	/// </summary>
	public delegate void FacebookDelegate (FBResult result);

	public class FBResult
	{
		public string Error;
		public Dictionary<string, object> ResultDictionary;
		public Texture2D Texture;
	}

	public enum HttpMethod
	{
		GET,
		POST
	}

	public static class FB
	{
		class Account
		{
			public string Id, Name;
			public int Score;
		}

		static List<Account> accounts;
		static int answers;

		public static bool IsLoggedIn { get { return UserId != null; } }
		public static string UserId { get; private set; }

		public static void Init (Action onInitComplete)
		{
			var file = Environment.GetEnvironmentVariable ("FACEBOOK_PLAYERS");
			accounts = new List<Account> ();
			if (!string.IsNullOrEmpty (file) && File.Exists (file))
				foreach (var line in File.ReadAllLines (file).Where (l => l.Trim () != "")) {
					var words = line.Trim ().Split (new[] { ' ' }, 3);
					accounts.Add (new Account { Id = words [0], Score = int.Parse (words [1], CultureInfo.InvariantCulture), Name = words.Length > 2 ? words [2] : "" });
				}
			UserId = null;
			onInitComplete ();
		}

		public static void Login (string scope, FacebookDelegate callback)
		{
			if (accounts == null)
				callback (Failed ("FB.Init has not been called"));
			else if (accounts.Count == 0)
				callback (Failed ("No account to log in with"));
			else {
				// The scope argument is ignored and no permission is checked, unlike the real SDK,
				// whose login asks the player to grant the permissions named in scope.
				UserId = accounts [0].Id;
				callback (Answer ("user_id", UserId));
			}
		}

		// The app request dialog, sent to every other player.
		public static void AppRequest (string message, string title, FacebookDelegate callback)
		{
			if (!IsLoggedIn) {
				callback (Failed ("Not logged in"));
				return;
			}
			var to = accounts.Where (a => a.Id != UserId).Select (a => a.Name);
			Console.WriteLine ("Facebook request: title=\"" + title + "\" message=\"" + message + "\" to=" + string.Join (", ", to));
			callback (Answer ("request", (++answers).ToString ()));
		}

		// The feed dialog, posting to the player's own wall.
		public static void Feed (string text, FacebookDelegate callback)
		{
			if (!IsLoggedIn) {
				callback (Failed ("Not logged in"));
				return;
			}
			Console.WriteLine ("Facebook feed: \"" + text + "\"");
			callback (Answer ("id", UserId + "_" + ++answers));
		}

		// The Graph: GET /app/scores, POST /me/scores with a score, GET /{id}/picture?width=W&height=H.
		public static void API (string query, HttpMethod method, FacebookDelegate callback, Dictionary<string, string> formData = null)
		{
			if (!IsLoggedIn) {
				callback (Failed ("An active access token must be used"));
				return;
			}
			var parts = query.Split ('?');
			var path = parts [0].Trim ('/').Split ('/');
			var arguments = parts.Length < 2 ? new Dictionary<string, string> () : parts [1].Split ('&').Select (a => a.Split ('=')).ToDictionary (a => a [0], a => a.Length > 1 ? a [1] : "");
			var account = accounts.FirstOrDefault (a => a.Id == (path [0] == "me" ? UserId : path [0]));
			if (query == "/app/scores" && method == HttpMethod.GET) {
				var data = accounts.OrderByDescending (a => a.Score).Select (a => (object)new Dictionary<string, object> {
					{ "score", a.Score },
					{ "user", new Dictionary<string, object> { { "id", a.Id }, { "name", a.Name } } }
				}).ToList ();
				callback (Answer ("data", data));
			} else if (path.Length == 2 && path [1] == "scores" && method == HttpMethod.POST && account != null && account.Id == UserId) {
				account.Score = int.Parse (formData ["score"], CultureInfo.InvariantCulture);
				callback (Answer ("success", true));
			} else if (path.Length == 2 && path [1] == "picture" && method == HttpMethod.GET && account != null) {
				var result = Answer ("id", account.Id);
				result.Texture = new Texture2D (int.Parse (arguments ["width"]), int.Parse (arguments ["height"]));
				callback (result);
			} else
				callback (Failed ("Unknown path components: " + query));
		}

		static FBResult Answer (string key, object value)
		{
			return new FBResult { ResultDictionary = new Dictionary<string, object> { { key, value } } };
		}

		static FBResult Failed (string error)
		{
			return new FBResult { Error = error };
		}
	}
}
