/*
 * Shows the player's stored best distance, keeps their online leaderboard score at least as high
 * as that best, and draws the leaderboard as rows in a scroll panel. Start reads the stored best
 * and fetches online scores to post a higher local best. It then calls CallLeaderboard, which the
 * refresh button also uses. CallLeaderboard fetches scores and profile pictures asynchronously
 * and, without waiting for them, starts LoadEntries, which after a fixed delay builds rows from
 * whatever mLeaderboard holds then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook;
using System.Linq;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]

public class Manager_Leaderboard : MonoBehaviour
{
    public Text Score, ScoreBest;

    /// <summary>
    /// Last list received from either fetch in Start or CallLeaderboard, so the rows show whichever
    /// answer came last; it stays null until a response arrives, which LoadEntries checks.
    /// </summary>
    private List<LeaderboardEntry> mLeaderboard;
    private GameObject instantiatedEntry;
    private int entrycount = 0;
    /// <summary>
    /// Local best distance rounded to whole units, so a stored 1234.6 becomes 1235; it is posted
    /// online and also patched into the player's displayed entry.
    /// </summary>
    private int submitScore;
    public GameObject prefabEntry;
    /// <summary>
    /// Online score of the player's own entry; if the player has no entry it keeps its previous
    /// value, which is 0 unless set in the Inspector.
    /// </summary>
    public int FacebookScore;
    public Text fetchingdata;


    void Start()
    {
        submitScore = Mathf.RoundToInt(PlayerPrefs.GetFloat("BestDistance", 0.0f));
        Score.text = "" + Mathf.RoundToInt(PlayerPrefs.GetFloat("BestDistance", 0.0f)); 
        ScoreBest.text = "" + Mathf.RoundToInt(PlayerPrefs.GetFloat("BestDistance", 0.0f));
        if (FacebookManager.Instance.LoggedIn)
        {
            FacebookManager.Instance.RequestScores(leaderboard =>
                                                   {

                                                       //find first of ours and save score
                                                       foreach (LeaderboardEntry entry in leaderboard)
                                                       {
                                                           // The loop does not stop at a match, so if the user
                                                           // appears more than once, the last matching entry's
                                                           // score is kept.
                                                           if (entry.Id == FacebookManager.Instance.UserID)
                                                           {
                                                               FacebookScore = entry.Score;
                                                           }
                                                       }

                                                       mLeaderboard = leaderboard;

                                                       // Compared only once the online score has arrived.
                                                       if (FacebookScore < submitScore)
                                                       {

                                                           // Posts only when the local best beats the online
                                                           // one; success and failure are both ignored.
                                                           FacebookManager.Instance.PostScore(submitScore,
                                                                                              () => { },
                                                                                              reason => {  }
                                                                                              );
                                                       }
                                                   },
                                                   reason =>
                                                   {
                                                   });
        }



        CallLeaderboard();
    }



    public void onclickReferesh()
    {

        CallLeaderboard();
    }



    private void CallLeaderboard()
    {
        if (FacebookManager.Instance.LoggedIn)
        {
            FacebookManager.Instance.RequestScores(leaderboard =>
                {
                    
                    //find first of ours and save score
                    foreach (LeaderboardEntry entry in leaderboard)
                    {
                        entry.RankLoc = entrycount;
                        entrycount++;
                        if (entry.Id == FacebookManager.Instance.UserID)
                        {
                            // Raises only the player's entry in this local list to the local best;
                            // the list is not re-sorted, so it keeps the order it arrived in.
                            if (entry.Score < submitScore)
                                entry.Score = submitScore;
                        }
                    }


                    mLeaderboard = leaderboard;

                    //for leaderboard load picture!!
                    foreach (LeaderboardEntry entry in mLeaderboard)
                    {
                        var entry1 = entry; // for delegate capture
                        // Pictures arrive separately after the list, so an entry shows its picture
                        // only if it arrived before LoadEntries draws the rows.
                        FacebookManager.Instance.RequestPicture(entry.Id, 64, 64, false, texture =>
                            {
                                entry1.Picture = texture;
                            },
                            reason => {  }
                        );
                    }


                },
                reason => {  }
            );
            // These lines run right after the request is sent, not when it returns, so the delay
            // in LoadEntries is all that gives the data time to arrive.
            fetchingdata.text = "Fetching data...";
            StartCoroutine("LoadEntries");
        }
    }

    IEnumerator LoadEntries()
    {
        yield return new WaitForSeconds(3.8f); // wait time depend on connection to FB Servers to get data
        fetchingdata.text = string.Empty;
        if (mLeaderboard != null)
        {
            // Rows from an earlier load go first, so a refresh redraws the list instead of adding to it.
            foreach (Transform row in GameObject.Find("Panel_ScrollView").transform)
                Destroy(row.gameObject);
            int rank = 0;
            foreach (LeaderboardEntry entry in mLeaderboard)
            {
                rank++;
                // Rows are created at this object's position and rotation, then reparented with
                // worldPositionStays false so the panel positions them.
                instantiatedEntry = Instantiate(prefabEntry, transform.position, transform.rotation) as GameObject;
                instantiatedEntry.transform.SetParent(GameObject.Find("Panel_ScrollView").transform, false);
                // Depends on the prefab's Text children being found in the order rank, name,
                // score; GetComponentInChildren also checks the root itself, so the first Image
                // found may be on the row object.
                Text[] EntryText = instantiatedEntry.GetComponentsInChildren<Text>();
                Image image = instantiatedEntry.GetComponentInChildren<Image>();

                // An entry whose picture has failed or not yet arrived keeps the prefab's image.
                if (entry.Picture != null)
                    image.sprite = Sprite.Create(entry.Picture, new Rect(0, 0, entry.Picture.width, entry.Picture.height), new Vector2(0.5f, 0.5f));
                // Rank counts from 1 in list order, so the third entry shows 3.
                EntryText[0].text = rank.ToString();
                EntryText[1].text = entry.Name;
                EntryText[2].text = entry.Score.ToString();
                instantiatedEntry.name = "Entry" + rank;
            }
        }
        else
        {
            // Reached when neither fetch has returned a list within 3.8 seconds; no retry follows.
            Debug.LogError("leaderboard still not loaded from FB servers. Edit WaitForSeconds above to longer period.");
        }
    }

}
