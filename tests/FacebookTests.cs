/*
 * Plays the Facebook features as scripts in the player's command language, then checks what show
 * prints along with the Facebook request and feed lines. Play.Scene takes the script and, in most
 * tests, the player list. Assertions on Play.More output depend on the objects and prefs left by
 * the Scene call before it. The tests expect a login made before a scene command to still count
 * after it. The last tests call FacebookManager directly.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

public class FacebookTests
{
	/// <summary>
	/// The assertions read each line as id, score, then a name that may have spaces: Ann Rider is
	/// 111 with 1000, Bob is 222 with 3000, and Cy is 333 with 500.
	/// </summary>
	const string Players = "111 1000 Ann Rider\n222 3000 Bob\n333 500 Cy\n";
	/// <summary>
	/// The wait wires the queued components and runs one frame, so Start has run before any click.
	/// </summary>
	const string MainMenu = "object Menu Manager_Menu\nobject Login Button_FBLogin Button\nwait 0\n";
	const string LoggedIn = MainMenu + "click FBLoginButtonPressed\n";
	/// <summary>
	/// prefabEntry is made as a root so that a field of that name finds it. The listed rows are
	/// expected as Entry1, Entry2 and so on under Canvas/Panel_ScrollView.
	/// </summary>
	const string Board = "object Canvas/Panel_ScrollView\nobject prefabEntry\nobject prefabEntry/Rank Text\nobject prefabEntry/Name Text\n"
		+ "object prefabEntry/Points Text\nobject prefabEntry/Picture Image\nobject Leaderboard Manager_Leaderboard\n";

	[Fact]
	public void TheMainMenuInitialisesFacebookOnlyOnce ()
	{
		Assert.Contains ("Login active interactable=False", Play.Scene (LoggedIn + "scene\n" + MainMenu + "show", Players));
	}

	[Theory]
	[InlineData (Players, "Login active interactable=False")]
	[InlineData (null, "Login active interactable=True")]
	public void TheLoginButtonGreysOnceLoggedIn (string players, string expected)
	{
		Assert.Contains (expected, Play.Scene (LoggedIn + "show", players));
	}

	[Fact]
	public void TheColliderLoginButtonHidesItselfWhenEveryObjectHearsOfTheLogin ()
	{
		var shown = Play.Scene ("object Menu Manager_Menu\nobject FbUp FacebookButtonUp\nobject Ui/Text Text\nwait 0\nmouseup FbUp\nshow", Players);

		Assert.Contains ("FbUp inactive", shown);
		Assert.DoesNotContain ("Error", shown);
	}

	[Fact]
	public void InvitationsGoToTheOtherPlayers ()
	{
		var shown = Play.Scene (LoggedIn + "object Invite Button_FBInvite Button\nobject InviteUp InviteButtonUp\nwait 0\nclick FBInvitePressed\nmouseup InviteUp\nshow", Players);

		// The request is expected once for the click and once for the mouseup. Ann Rider, 111, is
		// not among the recipients.
		Assert.Equal (2, Regex.Matches (shown, "Facebook request: title=\"Select friends to invite.\" message=\"Try to chase me down now! Download free!\" to=Bob, Cy").Count);
		Assert.Contains ("Invite active interactable=True", shown);
		Assert.Contains ("Button active", shown);
	}

	[Fact]
	public void LoggedOutTheInviteAndPostButtonsStartDisabledOrHidden ()
	{
		var shown = Play.Scene (MainMenu + "object Invite Button_FBInvite Button\nobject InviteUp InviteButtonUp\nobject Post Button_FBPost Button\nwait 0\nshow", Players);

		Assert.Contains ("Invite active interactable=False", shown);
		Assert.Contains ("Button inactive", shown);
		Assert.Contains ("Post active interactable=False", shown);
	}

	[Fact]
	public void TheScoreIsPostedToTheWall ()
	{
		// set writes score on every component with that public field, after the queued components
		// are wired.
		var posted = Play.Scene (LoggedIn + "object Post Button_FBPost Button\nset score 4321\nwait 0\nclick FBPostButtonPressed\nshow", Players);

		Assert.Contains ("Post active interactable=True", posted);
		Assert.Contains ("Facebook feed: \"I scored 4321! Try to chase me down now!\"", posted);
		Assert.Contains ("Facebook feed: \"I scored 1234! Try to chase me down now!\"", Play.More ("scene\nobject Brag BragButtonUp\nset score 1234\nmouseup Brag"));
	}

	[Fact]
	public void TheLeaderboardPostsAHigherBestAndListsThePlayersAfterTheWait ()
	{
		// The dot makes BestDistance a float. The shown best is its whole part, 1234, which is
		// above Ann Rider's 1000.
		var fetching = Play.Scene (LoggedIn + "scene\npref BestDistance 1234.5\n" + Board + "wait 1\nshow", Players);

		Assert.Contains ("Score active text=\"1234\"", fetching);
		Assert.Contains ("ScoreBest active text=\"1234\"", fetching);
		Assert.Contains ("fetchingdata active text=\"Fetching data...\"", fetching);
		Assert.DoesNotContain ("Entry1", fetching);

		// After wait 1 the rows are not there yet. Three seconds later they are listed highest
		// first: Bob 3000, Ann Rider 1234, Cy 500.
		var listed = Play.More ("wait 3\nshow");

		Assert.Contains ("fetchingdata active text=\"\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry1/Rank active text=\"1\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry1/Name active text=\"Bob\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry1/Points active text=\"3000\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry2/Name active text=\"Ann Rider\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry2/Points active text=\"1234\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry3/Points active text=\"500\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry3/Picture active sprite=64x64", listed);
		Assert.Equal (1234, GraphScore ("111"));

		// A single Entry1 after refreshing means the old rows are replaced, not added to.
		Assert.Single (Regex.Matches (Play.More ("click onclickReferesh\nwait 4\nshow"), "Panel_ScrollView/Entry1 active"));
	}

	[Fact]
	public void ALowerBestIsNotPostedAndDoesNotRaiseTheOwnRow ()
	{
		// 100.0 is below 1000, so id 111 keeps 1000 and its row stays second.
		var listed = Play.Scene (LoggedIn + "scene\npref BestDistance 100.0\n" + Board + "wait 4\nshow", Players);

		Assert.Contains ("Score active text=\"100\"", listed);
		Assert.Contains ("Canvas/Panel_ScrollView/Entry2/Points active text=\"1000\"", listed);
		Assert.Equal (1000, GraphScore ("111"));
	}

	[Fact]
	public void LoggedOutTheLeaderboardShowsTheBestAndNoList ()
	{
		var shown = Play.Scene (MainMenu + "scene\npref BestDistance 1234.5\n" + Board + "wait 4\nshow", Players);

		Assert.Contains ("Score active text=\"1234\"", shown);
		Assert.DoesNotContain ("Entry1", shown);
		Assert.DoesNotContain ("Error", shown);
	}

	[Fact]
	public void WithoutALoginEveryCallReachesItsFailCallback ()
	{
		Play.Scene (MainMenu, Players);
		var manager = FacebookManager.Instance;
		var answers = new List<string> ();

		manager.RequestScores (leaderboard => answers.Add ("listed"), answers.Add);
		manager.PostScore (5, () => answers.Add ("posted"), answers.Add);
		manager.RequestPicture ("111", 64, 64, false, texture => answers.Add ("drawn"), answers.Add);

		// The answers are counted right after the calls, so each fail callback must run before its
		// call returns.
		Assert.Equal (3, answers.Count);
		Assert.All (answers, reason => Assert.DoesNotContain (reason, new[] { "listed", "posted", "drawn", "", null }));
	}

	[Fact]
	public void ALoginWithNoAccountFailsWithTheSdksReason ()
	{
		Play.Scene (MainMenu);
		string reason = null;
		var succeeded = false;

		FacebookManager.Instance.Login ("public_profile", () => succeeded = true, failed => reason = failed);

		Assert.False (succeeded);
		Assert.False (string.IsNullOrEmpty (reason));
		Assert.False (FacebookManager.Instance.LoggedIn);
	}

	static int GraphScore (string id)
	{
		var score = -1;
		// Reads the board through the callback. The score stays -1 if the callback hasn't run by
		// return. An id not on the board makes Find give null, and reading its Score then throws.
		FacebookManager.Instance.RequestScores (leaderboard => score = leaderboard.Find (entry => entry.Id == id).Score, reason => { });
		return score;
	}
}
