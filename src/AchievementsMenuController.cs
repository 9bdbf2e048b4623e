/*
 * Shows an achievements screen with eight tracks: Shield, ScoreBooster, MegaHeadStart, Magnet,
 * ScoreMultiplier, GiftBox, CompletedMissions and ScoringInOneRun. Each track has a stored counter
 * and three stored claim flags in PlayerPrefs. Start runs once and Update runs every frame after
 * it; both map each counter to one of four tiers by fixed thresholds and set that tier's goal
 * label, reward label, cost object and claim object. The collector click handlers set a flag to 1
 * and add pearls to the stored "TotalPearls" value, and the next Update pass reads the flag back
 * and moves the labels to the next goal. The R key zeroes the stored values, Y adds one to each
 * counter, and both back handlers load the "MainMenu" scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// No state is kept between frames except what is stored in PlayerPrefs. Start and Update overwrite
/// every int field below from PlayerPrefs, so values typed into these fields in the Inspector are
/// replaced before they can affect anything.
/// </summary>
public class AchievementsMenuController : MonoBehaviour
{
    /// <summary>
    /// Copy of the stored "TotalShieldsUsedInGame" counter. Its range picks the Shield tier: below
    /// 10, 10 to 19, 20 to 49, or 50 and up.
    /// </summary>
    public int ShieldUsedCount;
    /// <summary>
    /// Goal label. It gets the current target text, or "Unlocked All Achievements" once the last
    /// Shield reward has been claimed.
    /// </summary>
    public Text ShieldNumbers;
    /// <summary>
    /// Reward label. After tier 1 is claimed it shows "2", after tier 2 it shows "5", and after the
    /// final claim it is emptied. Each value is the pearl amount of the next claim handler.
    /// </summary>
    public Text ShieldNumberOfPearls;
    /// <summary>
    /// Claim flags read from the keys of the same names. A 1 means claimed and 0, the default for a
    /// missing key, means unclaimed. Any other value matches neither check, so neither branch of
    /// the tier runs.
    /// </summary>
    public int ShieldPearlCollector1;
    public int ShieldPearlCollector2;
    public int ShieldPearlCollector5;
    /// <summary>
    /// One claim object per tier. Each is activated while its counter is in that tier's range and
    /// its flag is 0, and its click handler hides it.
    /// </summary>
    public GameObject ShieldCollector1;
    public GameObject ShieldCollector2;
    public GameObject ShieldCollector5;
    /// <summary>
    /// Shown while a goal is still pending. It is hidden while a reward waits to be claimed, and it
    /// stays hidden in the final tier.
    /// </summary>
    public GameObject ShieldPearlCostObject;
    /// <summary>
    /// Root of the achievements panel. onpressback hides it before the scene change.
    /// </summary>
    public GameObject achmenu;
    /// <summary>
    /// onpressback shows this during its one-second wait before MainMenu loads.
    /// </summary>
    public GameObject loadingtext;
    /// <summary>
    /// Copy of the stored "ScoreBoosterUsed" counter. Its thresholds are 10, 20 and 30, so the top
    /// tier starts lower than Shield's 50.
    /// </summary>
    public int ScoreBoosterUsedCount;
    public Text ScoreBoosterNumbers;
    public Text ScoreBoosterNumberOfPearls;
    /// <summary>
    /// ScoreBooster claim flags with the same 0/1 meaning as the Shield flags. Their handlers add
    /// 1, 2 and 5 pearls.
    /// </summary>
    public int ScoreBoosterPearlCollector1;
    public int ScoreBoosterPearlCollector2;
    public int ScoreBoosterPearlCollector5;
    public GameObject ScoreBoosterCollector1;
    public GameObject ScoreBoosterCollector2;
    public GameObject ScoreBoosterCollector5;
    /// <summary>
    /// Follows the same show and hide pattern as ShieldPearlCostObject, driven by the ScoreBooster
    /// tiers.
    /// </summary>
    public GameObject ScoreBoosterPearlCostObject;
    /// <summary>
    /// Copy of the stored "MegaHeadStartUsed" counter. It uses the same thresholds as Shield: 10,
    /// 20 and 50.
    /// </summary>
    public int MegaHeadStartUsedCount;
    public Text MegaHeadStartNumbers;
    public Text MegaHeadStartNumberOfPearls;
    /// <summary>
    /// MegaHeadStart claim flags. Their handlers add 1, 2 and 5 pearls.
    /// </summary>
    public int MegaHeadStartPearlCollector1;
    public int MegaHeadStartPearlCollector2;
    public int MegaHeadStartPearlCollector5;
    public GameObject MegaHeadStartCollector1;
    public GameObject MegaHeadStartCollector2;
    public GameObject MegaHeadStartCollector5;
    public GameObject MegaHeadStartPearlCostObject;
    /// <summary>
    /// Copy of the stored "MagnetUsed" counter. Its thresholds are double the Shield ones: 20, 40
    /// and 100.
    /// </summary>
    public int MagnetUsedCount;
    public Text MagnetNumbers;
    public Text MagnetNumberOfPearls;
    /// <summary>
    /// Magnet claim flags. Their handlers add 1, 2 and 5 pearls.
    /// </summary>
    public int MagnetPearlCollector1;
    public int MagnetPearlCollector2;
    public int MagnetPearlCollector5;
    public GameObject MagnetCollector1;
    public GameObject MagnetCollector2;
    public GameObject MagnetCollector5;
    public GameObject MagnetPearlCostObject;
    /// <summary>
    /// Copy of the stored "TotalMultipliersCollectedInGame" counter. The stored key name differs
    /// from the field prefix, and the thresholds are 10, 20 and 50.
    /// </summary>
    public int ScoreMultiplierUsedCount;
    public Text ScoreMultiplierNumbers;
    public Text ScoreMultiplierNumberOfPearls;
    /// <summary>
    /// ScoreMultiplier claim flags. Their handlers add 1, 2 and 5 pearls.
    /// </summary>
    public int ScoreMultiplierPearlCollector1;
    public int ScoreMultiplierPearlCollector2;
    public int ScoreMultiplierPearlCollector5;
    public GameObject ScoreMultiplierCollector1;
    public GameObject ScoreMultiplierCollector2;
    public GameObject ScoreMultiplierCollector5;
    public GameObject ScoreMultiplierPearlCostObject;
    /// <summary>
    /// Copy of the stored "TotalPurchasedGiftBoxes" counter. Its thresholds are 4, 8 and 12.
    /// </summary>
    public int GiftBoxUsedCount;
    public Text GiftBoxNumbers;
    public Text GiftBoxNumberOfPearls;
    /// <summary>
    /// GiftBox claim flags. Their handlers add 1, 2 and 3 pearls, so the last one pays 3 even
    /// though the field name ends in 5.
    /// </summary>
    public int GiftBoxPearlCollector1;
    public int GiftBoxPearlCollector2;
    public int GiftBoxPearlCollector5;
    public GameObject GiftBoxCollector1;
    public GameObject GiftBoxCollector2;
    public GameObject GiftBoxCollector5;
    public GameObject GiftBoxPearlCostObject;
    /// <summary>
    /// Copy of the stored "MissionNumber" value. Its thresholds are 10, 15 and 20. The R key resets
    /// this value to 1, not 0.
    /// </summary>
    public int CompletedMissionsUsedCount;
    public Text CompletedMissionsNumbers;
    public Text CompletedMissionsNumberOfPearls;
    /// <summary>
    /// CompletedMissions claim flags. Their handlers add 5, 10 and 15 pearls, and the reward label
    /// shows "10" and "15" to match the second and third amounts.
    /// </summary>
    public int CompletedMissionsPearlCollector1;
    public int CompletedMissionsPearlCollector2;
    public int CompletedMissionsPearlCollector5;
    public GameObject CompletedMissionsCollector1;
    public GameObject CompletedMissionsCollector2;
    public GameObject CompletedMissionsCollector5;
    public GameObject CompletedMissionsPearlCostObject;
    /// <summary>
    /// Copy of the stored "ScoringInOneRunUsed" value. Its thresholds are 20000, 100000 and 500000,
    /// and its handlers add 1, 5 and 25 pearls.
    /// </summary>
    public int ScoringInOneRunUsedCount;
    public Text ScoringInOneRunNumbers;
    public Text ScoringInOneRunNumberOfPearls;
    public int ScoringInOneRunPearlCollector1;
    public int ScoringInOneRunPearlCollector2;
    public int ScoringInOneRunPearlCollector5;
    public GameObject ScoringInOneRunCollector1;
    public GameObject ScoringInOneRunCollector2;
    public GameObject ScoringInOneRunCollector5;
    public GameObject ScoringInOneRunPearlCostObject;
    /// <summary>
    /// Leaves the screen with a delay: it hides the panel, shows the loading text, then starts the
    /// coroutine that changes scene.
    /// </summary>
    public void onpressback()
    {
        // The panel is hidden before the coroutine starts, so it is already gone during the
        // one-second wait.
        achmenu.SetActive(false);
        loadingtext.SetActive(true);
        // The coroutine is started by its name as a string, so this string must match the method
        // name exactly. Renaming loadmenu without updating it is not caught when compiling.
        StartCoroutine("loadmenu");
    }

    /// <summary>
    /// Coroutine started by onpressback. It waits, then replaces the current scene with MainMenu.
    /// </summary>
    private IEnumerator loadmenu()
    {
        // WaitForSeconds counts scaled time, so if Time.timeScale were 0 the scene load below
        // would not run.
        yield return new WaitForSeconds(1f);

        // Loads the scene by name. A scene named "MainMenu" must be included in the build for this
        // to work.
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Runs once before the first Update. It does the same reads and tier mapping as Update, so
    /// Update's pass replaces what is set here. Where the two write different label text, Update's
    /// text is what stays on screen.
    /// </summary>
    void Start()
    {
        // A missing key reads as 0, so a fresh install lands in the lowest Shield tier.
        ShieldUsedCount = PlayerPrefs.GetInt("TotalShieldsUsedInGame", 0);
        ShieldPearlCollector1 = PlayerPrefs.GetInt("ShieldPearlCollector1", 0);
        ShieldPearlCollector2 = PlayerPrefs.GetInt("ShieldPearlCollector2", 0);
        ShieldPearlCollector5 = PlayerPrefs.GetInt("ShieldPearlCollector5", 0);
        // The four range checks do not overlap and together cover every int, so exactly one Shield
        // block runs. For example, a count of 7 shows "Use 10 Shields" and shows the cost object.
        if (ShieldUsedCount < 10)
        {
            ShieldNumbers.text = "Use 10 Shields";
            ShieldPearlCostObject.SetActive(true);
        }

        // First tier. With a count of 15 and flag 0, the cost object is hidden and Collector1 is
        // shown so the reward can be claimed.
        if (ShieldUsedCount >= 10 && ShieldUsedCount < 20)
        {
            ShieldPearlCostObject.SetActive(false);
            // Collector1 is turned on whatever the flag says. The flag-1 branch below turns it off
            // again, which is why that branch must come after this line.
            ShieldCollector1.SetActive(true);
            if (ShieldPearlCollector1 == 0)
            {
                ShieldCollector1.SetActive(true);
            }
            // Once tier 1 has been claimed, the label moves to the next goal, the reward label
            // shows that goal's pearl amount (2), and the cost object returns.
            if (ShieldPearlCollector1 == 1)
            {
                ShieldNumbers.text = "Use 20 Shields";
                ShieldNumberOfPearls.text = "2";
                ShieldPearlCostObject.SetActive(true);
                ShieldCollector1.SetActive(false);
            }
        }

        // Second tier. Unlike tier 1, Collector2 is only activated when its flag is 0. In the
        // flag-1 branch it is not deactivated here; PearlCollector2OnClick hides it.
        if (ShieldUsedCount >= 20 && ShieldUsedCount < 50)
        {
            ShieldPearlCostObject.SetActive(false);
            if (ShieldPearlCollector2 == 0)
            {
                ShieldCollector2.SetActive(true);
            }
            if (ShieldPearlCollector2 == 1)
            {
                ShieldNumbers.text = "Use 50 Shields";
                ShieldNumberOfPearls.text = "5";
                ShieldPearlCostObject.SetActive(true);
            }
        }

        // Final tier. The cost object is left hidden whatever the flag. Before the claim, only
        // Collector5 changes; after it, the labels show the finished state.
        if (ShieldUsedCount >= 50)
        {
            ShieldPearlCostObject.SetActive(false);
            if (ShieldPearlCollector5 == 0)
            {
                ShieldCollector5.SetActive(true);
            }
            if (ShieldPearlCollector5 == 1)
            {
                // Finished state: the goal label says every achievement is unlocked and the reward
                // label is emptied, because no further reward exists.
                ShieldNumbers.text = "Unlocked All Achievements";
                ShieldNumberOfPearls.text = string.Empty;
            }
        }

        //=========================================================================================

        ScoreBoosterUsedCount = PlayerPrefs.GetInt("ScoreBoosterUsed", 0);
        // The ScoreBooster counter, read on the line above, uses the key "ScoreBoosterUsed". The
        // flags below use keys matching their field names, each defaulting to 0.
        ScoreBoosterPearlCollector1 = PlayerPrefs.GetInt("ScoreBoosterPearlCollector1", 0);
        ScoreBoosterPearlCollector2 = PlayerPrefs.GetInt("ScoreBoosterPearlCollector2", 0);
        ScoreBoosterPearlCollector5 = PlayerPrefs.GetInt("ScoreBoosterPearlCollector5", 0);
        // Same four-tier mapping as Shield, with bounds 10, 20 and 30. A count of 25, for example,
        // lands in the third block.
        if (ScoreBoosterUsedCount < 10)
        {
            ScoreBoosterNumbers.text = "Use 10 ScoreBooster";
            ScoreBoosterPearlCostObject.SetActive(true);
        }

        if (ScoreBoosterUsedCount >= 10 && ScoreBoosterUsedCount < 20)
        {
            ScoreBoosterPearlCostObject.SetActive(false);
            // Same pattern as Shield: the object is activated first, and the claimed branch below
            // hides it.
            ScoreBoosterCollector1.SetActive(true);
            if (ScoreBoosterPearlCollector1 == 0)
            {
                ScoreBoosterCollector1.SetActive(true);
            }
            if (ScoreBoosterPearlCollector1 == 1)
            {
                ScoreBoosterNumbers.text = "Use 20 ScoreBooster";
                ScoreBoosterNumberOfPearls.text = "2";
                ScoreBoosterPearlCostObject.SetActive(true);
                ScoreBoosterCollector1.SetActive(false);
            }
        }

        // Third tier, covering 20 to 29. Once Collector2 is claimed, the label asks for 30 and
        // shows 5 pearls, which is the amount ScoreBoosterPearlCollector5OnClick adds.
        if (ScoreBoosterUsedCount >= 20 && ScoreBoosterUsedCount < 30)
        {
            ScoreBoosterPearlCostObject.SetActive(false);
            if (ScoreBoosterPearlCollector2 == 0)
            {
                ScoreBoosterCollector2.SetActive(true);
            }
            if (ScoreBoosterPearlCollector2 == 1)
            {
                ScoreBoosterNumbers.text = "Use 30 ScoreBooster";
                ScoreBoosterNumberOfPearls.text = "5";
                ScoreBoosterPearlCostObject.SetActive(true);
            }
        }

        // From 30 up, only the final claim or the finished labels remain.
        if (ScoreBoosterUsedCount >= 30)
        {
            ScoreBoosterPearlCostObject.SetActive(false);
            if (ScoreBoosterPearlCollector5 == 0)
            {
                ScoreBoosterCollector5.SetActive(true);
            }
            if (ScoreBoosterPearlCollector5 == 1)
            {
                ScoreBoosterNumbers.text = "Unlocked All Achievements";
                ScoreBoosterNumberOfPearls.text = string.Empty;
            }
        }


        //===========================================================================================

        MegaHeadStartUsedCount = PlayerPrefs.GetInt("MegaHeadStartUsed", 0);
        // MegaHeadStart counter and flags, read from "MegaHeadStartUsed" and the matching flag
        // keys.
        MegaHeadStartPearlCollector1 = PlayerPrefs.GetInt("MegaHeadStartPearlCollector1", 0);
        MegaHeadStartPearlCollector2 = PlayerPrefs.GetInt("MegaHeadStartPearlCollector2", 0);
        MegaHeadStartPearlCollector5 = PlayerPrefs.GetInt("MegaHeadStartPearlCollector5", 0);
        // The tiers match Shield's: below 10, 10 to 19, 20 to 49, and 50 and up.
        if (MegaHeadStartUsedCount < 10)
        {
            MegaHeadStartNumbers.text = "Use 10 MegaHeadStart";
            MegaHeadStartPearlCostObject.SetActive(true);
        }

        if (MegaHeadStartUsedCount >= 10 && MegaHeadStartUsedCount < 20)
        {
            MegaHeadStartPearlCostObject.SetActive(false);
            MegaHeadStartCollector1.SetActive(true);
            if (MegaHeadStartPearlCollector1 == 0)
            {
                MegaHeadStartCollector1.SetActive(true);
            }
            // After the tier-1 claim, the goal moves to 20 and the reward label shows "2", the
            // amount MegaHeadStartPearlCollector2OnClick adds.
            if (MegaHeadStartPearlCollector1 == 1)
            {
                MegaHeadStartNumbers.text = "Use 20 MegaHeadStart";
                MegaHeadStartNumberOfPearls.text = "2";
                MegaHeadStartPearlCostObject.SetActive(true);
                MegaHeadStartCollector1.SetActive(false);
            }
        }

        // Second tier. A count of 35 with flag 0 shows Collector2. With flag 1 it shows "Use 50
        // MegaHeadStart" and the reward label "5".
        if (MegaHeadStartUsedCount >= 20 && MegaHeadStartUsedCount < 50)
        {
            MegaHeadStartPearlCostObject.SetActive(false);
            if (MegaHeadStartPearlCollector2 == 0)
            {
                MegaHeadStartCollector2.SetActive(true);
            }
            if (MegaHeadStartPearlCollector2 == 1)
            {
                MegaHeadStartNumbers.text = "Use 50 MegaHeadStart";
                MegaHeadStartNumberOfPearls.text = "5";
                MegaHeadStartPearlCostObject.SetActive(true);
            }
        }

        // Final MegaHeadStart tier. Its labels only change after
        // MegaHeadStartPearlCollector5OnClick has stored flag 1.
        if (MegaHeadStartUsedCount >= 50)
        {
            MegaHeadStartPearlCostObject.SetActive(false);
            if (MegaHeadStartPearlCollector5 == 0)
            {
                MegaHeadStartCollector5.SetActive(true);
            }
            if (MegaHeadStartPearlCollector5 == 1)
            {
                MegaHeadStartNumbers.text = "Unlocked All Achievements";
                MegaHeadStartNumberOfPearls.text = string.Empty;
            }
        }


        //============================================================================================

        MagnetUsedCount = PlayerPrefs.GetInt("MagnetUsed", 0);
        // Magnet counter and flags, read from "MagnetUsed" and the matching flag keys.
        MagnetPearlCollector1 = PlayerPrefs.GetInt("MagnetPearlCollector1", 0);
        MagnetPearlCollector2 = PlayerPrefs.GetInt("MagnetPearlCollector2", 0);
        MagnetPearlCollector5 = PlayerPrefs.GetInt("MagnetPearlCollector5", 0);
        // Magnet bounds are 20, 40 and 100. A count of 30 skips this block and enters the next
        // one.
        if (MagnetUsedCount < 20)
        {
            MagnetNumbers.text = "Use 20 Magnet";
            MagnetPearlCostObject.SetActive(true);
        }

        // First Magnet tier. Collector1 is activated only when the flag is 0, with no
        // unconditional activation before it. For flag 0 or 1 the result is the same as in the
        // other tracks.
        if (MagnetUsedCount >= 20 && MagnetUsedCount < 40)
        {
            MagnetPearlCostObject.SetActive(false);
            if (MagnetPearlCollector1 == 0)
            {
                MagnetCollector1.SetActive(true);
            }
            if (MagnetPearlCollector1 == 1)
            {
                MagnetNumbers.text = "Use 40 Magnet";
                MagnetNumberOfPearls.text = "2";
                MagnetPearlCostObject.SetActive(true);
                MagnetCollector1.SetActive(false);
            }
        }

        // Second Magnet tier, covering 40 to 99. The claimed state asks for 100 and shows a reward
        // of 5.
        if (MagnetUsedCount >= 40 && MagnetUsedCount < 100)
        {
            MagnetPearlCostObject.SetActive(false);
            if (MagnetPearlCollector2 == 0)
            {
                MagnetCollector2.SetActive(true);
            }
            if (MagnetPearlCollector2 == 1)
            {
                MagnetNumbers.text = "Use 100 Magnet";
                MagnetNumberOfPearls.text = "5";
                MagnetPearlCostObject.SetActive(true);
            }
        }

        // From 100 up, Magnet reaches its final state once flag 5 is set.
        if (MagnetUsedCount >= 100)
        {
            MagnetPearlCostObject.SetActive(false);
            if (MagnetPearlCollector5 == 0)
            {
                MagnetCollector5.SetActive(true);
            }
            if (MagnetPearlCollector5 == 1)
            {
                MagnetNumbers.text = "Unlocked All Achievements";
                MagnetNumberOfPearls.text = string.Empty;
            }
        }

        //==============================================================================

        ScoreMultiplierUsedCount = PlayerPrefs.GetInt("TotalMultipliersCollectedInGame", 0);
        // The ScoreMultiplier counter comes from "TotalMultipliersCollectedInGame", not from a key
        // named after this track.
        ScoreMultiplierPearlCollector1 = PlayerPrefs.GetInt("ScoreMultiplierPearlCollector1", 0);
        ScoreMultiplierPearlCollector2 = PlayerPrefs.GetInt("ScoreMultiplierPearlCollector2", 0);
        ScoreMultiplierPearlCollector5 = PlayerPrefs.GetInt("ScoreMultiplierPearlCollector5", 0);
        // The bounds are 10, 20 and 50, the same as Shield.
        if (ScoreMultiplierUsedCount < 10)
        {
            ScoreMultiplierNumbers.text = "Use 10 ScoreMultiplier";
            ScoreMultiplierPearlCostObject.SetActive(true);
        }

        if (ScoreMultiplierUsedCount >= 10 && ScoreMultiplierUsedCount < 20)
        {
            ScoreMultiplierPearlCostObject.SetActive(false);
            // Activated before the flag check; the claimed branch turns it off again.
            ScoreMultiplierCollector1.SetActive(true);
            if (ScoreMultiplierPearlCollector1 == 0)
            {
                ScoreMultiplierCollector1.SetActive(true);
            }
            if (ScoreMultiplierPearlCollector1 == 1)
            {
                ScoreMultiplierNumbers.text = "Use 20 ScoreMultiplier";
                ScoreMultiplierNumberOfPearls.text = "2";
                ScoreMultiplierPearlCostObject.SetActive(true);
                ScoreMultiplierCollector1.SetActive(false);
            }
        }

        // Second tier, covering 20 to 49. The claimed label asks for 50 with a reward label of
        // "5".
        if (ScoreMultiplierUsedCount >= 20 && ScoreMultiplierUsedCount < 50)
        {
            ScoreMultiplierPearlCostObject.SetActive(false);
            if (ScoreMultiplierPearlCollector2 == 0)
            {
                ScoreMultiplierCollector2.SetActive(true);
            }
            if (ScoreMultiplierPearlCollector2 == 1)
            {
                ScoreMultiplierNumbers.text = "Use 50 ScoreMultiplier";
                ScoreMultiplierNumberOfPearls.text = "5";
                ScoreMultiplierPearlCostObject.SetActive(true);
            }
        }

        // From 50 up: Collector5 if it is unclaimed, otherwise the finished labels.
        if (ScoreMultiplierUsedCount >= 50)
        {
            ScoreMultiplierPearlCostObject.SetActive(false);
            if (ScoreMultiplierPearlCollector5 == 0)
            {
                ScoreMultiplierCollector5.SetActive(true);
            }
            if (ScoreMultiplierPearlCollector5 == 1)
            {
                ScoreMultiplierNumbers.text = "Unlocked All Achievements";
                ScoreMultiplierNumberOfPearls.text = string.Empty;
            }
        }

        //===============================================================================

        GiftBoxUsedCount = PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0);
        // The GiftBox counter comes from "TotalPurchasedGiftBoxes"; the flags use keys matching
        // their field names.
        GiftBoxPearlCollector1 = PlayerPrefs.GetInt("GiftBoxPearlCollector1", 0);
        GiftBoxPearlCollector2 = PlayerPrefs.GetInt("GiftBoxPearlCollector2", 0);
        GiftBoxPearlCollector5 = PlayerPrefs.GetInt("GiftBoxPearlCollector5", 0);
        // GiftBox has the smallest bounds: 4, 8 and 12. Three stored purchases still show "Use 4
        // GiftBox".
        if (GiftBoxUsedCount < 4)
        {
            GiftBoxNumbers.text = "Use 4 GiftBox";
            GiftBoxPearlCostObject.SetActive(true);
        }

        if (GiftBoxUsedCount >= 4 && GiftBoxUsedCount < 8)
        {
            GiftBoxPearlCostObject.SetActive(false);
            // Activated before the flag check, then hidden by the claimed branch when flag 1 is
            // stored.
            GiftBoxCollector1.SetActive(true);
            if (GiftBoxPearlCollector1 == 0)
            {
                GiftBoxCollector1.SetActive(true);
            }
            if (GiftBoxPearlCollector1 == 1)
            {
                GiftBoxNumbers.text = "Use 8 GiftBox";
                GiftBoxNumberOfPearls.text = "2";
                GiftBoxPearlCostObject.SetActive(true);
                GiftBoxCollector1.SetActive(false);
            }
        }

        // Second tier, covering 8 to 11. After the claim the reward label shows "3", matching the
        // 3 pearls that GiftBoxPearlCollector5OnClick adds.
        if (GiftBoxUsedCount >= 8 && GiftBoxUsedCount < 12)
        {
            GiftBoxPearlCostObject.SetActive(false);
            if (GiftBoxPearlCollector2 == 0)
            {
                GiftBoxCollector2.SetActive(true);
            }
            if (GiftBoxPearlCollector2 == 1)
            {
                GiftBoxNumbers.text = "Use 12 GiftBox";
                GiftBoxNumberOfPearls.text = "3";
                GiftBoxPearlCostObject.SetActive(true);
            }
        }

        // From 12 up, GiftBox reaches its final state once flag 5 is 1.
        if (GiftBoxUsedCount >= 12)
        {
            GiftBoxPearlCostObject.SetActive(false);
            if (GiftBoxPearlCollector5 == 0)
            {
                GiftBoxCollector5.SetActive(true);
            }
            if (GiftBoxPearlCollector5 == 1)
            {
                GiftBoxNumbers.text = "Unlocked All Achievements";
                GiftBoxNumberOfPearls.text = string.Empty;
            }
        }

        //=========================================================================

        CompletedMissionsUsedCount = PlayerPrefs.GetInt("MissionNumber", 0);
        // The CompletedMissions counter comes from "MissionNumber". It also reads 0 when missing
        // here, while the Y key treats a missing value as 1.
        CompletedMissionsPearlCollector1 = PlayerPrefs.GetInt("CompletedMissionsPearlCollector1", 0);
        CompletedMissionsPearlCollector2 = PlayerPrefs.GetInt("CompletedMissionsPearlCollector2", 0);
        CompletedMissionsPearlCollector5 = PlayerPrefs.GetInt("CompletedMissionsPearlCollector5", 0);
        // The bounds are 10, 15 and 20. Start's labels keep the "Use" prefix, which the Update
        // pass leaves out.
        if (CompletedMissionsUsedCount < 10)
        {
            CompletedMissionsNumbers.text = "Use 10 CompletedMissions";
            CompletedMissionsPearlCostObject.SetActive(true);
        }

        if (CompletedMissionsUsedCount >= 10 && CompletedMissionsUsedCount < 15)
        {
            CompletedMissionsPearlCostObject.SetActive(false);
            CompletedMissionsCollector1.SetActive(true);
            if (CompletedMissionsPearlCollector1 == 0)
            {
                CompletedMissionsCollector1.SetActive(true);
            }
            if (CompletedMissionsPearlCollector1 == 1)
            {
                CompletedMissionsNumbers.text = "Use 15 CompletedMissions";
                // The reward label shows "10", the amount CompletedMissionsPearlCollector2OnClick
                // adds, not the 5 added by the tier-1 handler.
                CompletedMissionsNumberOfPearls.text = "10";
                CompletedMissionsPearlCostObject.SetActive(true);
                CompletedMissionsCollector1.SetActive(false);
            }
        }

        // Second tier, covering 15 to 19. The claimed state asks for 20 missions and shows 15
        // pearls, the amount of the last handler.
        if (CompletedMissionsUsedCount >= 15 && CompletedMissionsUsedCount < 20)
        {
            CompletedMissionsPearlCostObject.SetActive(false);
            if (CompletedMissionsPearlCollector2 == 0)
            {
                CompletedMissionsCollector2.SetActive(true);
            }
            if (CompletedMissionsPearlCollector2 == 1)
            {
                CompletedMissionsNumbers.text = "Use 20 CompletedMissions";
                CompletedMissionsNumberOfPearls.text = "15";
                CompletedMissionsPearlCostObject.SetActive(true);
            }
        }

        // From 20 up: the last claim, then the finished labels.
        if (CompletedMissionsUsedCount >= 20)
        {
            CompletedMissionsPearlCostObject.SetActive(false);
            if (CompletedMissionsPearlCollector5 == 0)
            {
                CompletedMissionsCollector5.SetActive(true);
            }
            if (CompletedMissionsPearlCollector5 == 1)
            {
                CompletedMissionsNumbers.text = "Unlocked All Achievements";
                CompletedMissionsNumberOfPearls.text = string.Empty;
            }
        }

        //======================================================================

        ScoringInOneRunUsedCount = PlayerPrefs.GetInt("ScoringInOneRunUsed", 0);
        // The ScoringInOneRun value comes from "ScoringInOneRunUsed", with flags from the matching
        // keys.
        ScoringInOneRunPearlCollector1 = PlayerPrefs.GetInt("ScoringInOneRunPearlCollector1", 0);
        ScoringInOneRunPearlCollector2 = PlayerPrefs.GetInt("ScoringInOneRunPearlCollector2", 0);
        ScoringInOneRunPearlCollector5 = PlayerPrefs.GetInt("ScoringInOneRunPearlCollector5", 0);
        // The bounds are 20000, 100000 and 500000. A stored 19999 stays here; 20000 moves to the
        // next block.
        if (ScoringInOneRunUsedCount < 20000)
        {
            ScoringInOneRunNumbers.text = "Use 20000 ScoringInOneRun";
            ScoringInOneRunPearlCostObject.SetActive(true);
        }

        if (ScoringInOneRunUsedCount >= 20000 && ScoringInOneRunUsedCount < 100000)
        {
            ScoringInOneRunPearlCostObject.SetActive(false);
            ScoringInOneRunCollector1.SetActive(true);
            if (ScoringInOneRunPearlCollector1 == 0)
            {
                ScoringInOneRunCollector1.SetActive(true);
            }
            if (ScoringInOneRunPearlCollector1 == 1)
            {
                ScoringInOneRunNumbers.text = "Use 100000 ScoringInOneRun";
                // After the tier-1 claim the reward label shows "5", matching
                // ScoringInOneRunPearlCollector2OnClick.
                ScoringInOneRunNumberOfPearls.text = "5";
                ScoringInOneRunPearlCostObject.SetActive(true);
                ScoringInOneRunCollector1.SetActive(false);
            }
        }

        if (ScoringInOneRunUsedCount >= 100000 && ScoringInOneRunUsedCount < 500000)
        {
            ScoringInOneRunPearlCostObject.SetActive(false);
            if (ScoringInOneRunPearlCollector2 == 0)
            {
                ScoringInOneRunCollector2.SetActive(true);
            }
            if (ScoringInOneRunPearlCollector2 == 1)
            {
                ScoringInOneRunNumbers.text = "Use 500000 ScoringInOneRun";
                // The third claim pays 25, which matches the "25" shown here.
                ScoringInOneRunNumberOfPearls.text = "25";
                ScoringInOneRunPearlCostObject.SetActive(true);
            }
        }

        // From 500000 up, only the final claim or the finished labels remain.
        if (ScoringInOneRunUsedCount >= 500000)
        {
            ScoringInOneRunPearlCostObject.SetActive(false);
            if (ScoringInOneRunPearlCollector5 == 0)
            {
                ScoringInOneRunCollector5.SetActive(true);
            }
            if (ScoringInOneRunPearlCollector5 == 1)
            {
                ScoringInOneRunNumbers.text = "Unlocked All Achievements";
                ScoringInOneRunNumberOfPearls.text = string.Empty;
            }
        }
    }


    /// <summary>
    /// Claims the first Shield reward. It stores the flag, adds 1 pearl, and swaps the claim object
    /// for the cost object. Update then reads the flag and shows the next goal.
    /// </summary>
    public void PearlCollector1OnClick()
    {
        // Log line shared with the other tier-1 handlers; it does not name the track.
        Debug.Log("Collector 1");
        // The flag is written before the pearls are added. The handler does not read the flag
        // first, so every call adds the pearls again.
        PlayerPrefs.SetInt("ShieldPearlCollector1", 1);
        // Read-modify-write of the shared total; a missing key reads as 0. For example, a stored
        // 12 becomes 13. All 24 handlers update this same key.
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 1);
        ShieldCollector1.SetActive(false);
        // The cost object is shown right away. Update's next pass recomputes it from the tier and
        // the flag.
        ShieldPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Claims the second Shield reward, adding 2 pearls. Update then moves the goal to 50.
    /// </summary>
    public void PearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("ShieldPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 2);
        ShieldCollector2.SetActive(false);
        ShieldPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Claims the last Shield reward, adding 5 pearls. Update then shows the finished labels and
    /// keeps the cost object hidden in that tier, replacing the activation made below.
    /// </summary>
    public void PearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("ShieldPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 5);
        ShieldCollector5.SetActive(false);
        ShieldPearlCostObject.SetActive(true);
    }

    //======================================================

    public void ScoreBoosterPearlCollector1OnClick()
    {
        Debug.Log("Collector 1");
        PlayerPrefs.SetInt("ScoreBoosterPearlCollector1", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 1);
        ScoreBoosterCollector1.SetActive(false);
        ScoreBoosterPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 2 pearls and marks the second ScoreBooster tier as claimed.
    /// </summary>
    public void ScoreBoosterPearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("ScoreBoosterPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 2);
        ScoreBoosterCollector2.SetActive(false);
        ScoreBoosterPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 5 pearls and marks the final ScoreBooster tier as claimed.
    /// </summary>
    public void ScoreBoosterPearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("ScoreBoosterPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 5);
        ScoreBoosterCollector5.SetActive(false);
        ScoreBoosterPearlCostObject.SetActive(true);
    }

    //===============================================================

    public void MegaHeadStartPearlCollector1OnClick()
    {
        Debug.Log("Collector 1");
        PlayerPrefs.SetInt("MegaHeadStartPearlCollector1", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 1);
        MegaHeadStartCollector1.SetActive(false);
        MegaHeadStartPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 2 pearls for the second MegaHeadStart tier.
    /// </summary>
    public void MegaHeadStartPearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("MegaHeadStartPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 2);
        MegaHeadStartCollector2.SetActive(false);
        MegaHeadStartPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 5 pearls for the final MegaHeadStart tier.
    /// </summary>
    public void MegaHeadStartPearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("MegaHeadStartPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 5);
        MegaHeadStartCollector5.SetActive(false);
        MegaHeadStartPearlCostObject.SetActive(true);
    }

    //=================================================================

    public void MagnetPearlCollector1OnClick()
    {
        Debug.Log("Collector 1");
        PlayerPrefs.SetInt("MagnetPearlCollector1", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 1);
        MagnetCollector1.SetActive(false);
        MagnetPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 2 pearls for the Magnet tier that starts at 40.
    /// </summary>
    public void MagnetPearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("MagnetPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 2);
        MagnetCollector2.SetActive(false);
        MagnetPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 5 pearls for the Magnet tier that starts at 100.
    /// </summary>
    public void MagnetPearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("MagnetPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 5);
        MagnetCollector5.SetActive(false);
        MagnetPearlCostObject.SetActive(true);
    }

    //======================================================

    public void ScoreMultiplierPearlCollector1OnClick()
    {
        Debug.Log("Collector 1");
        PlayerPrefs.SetInt("ScoreMultiplierPearlCollector1", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 1);
        ScoreMultiplierCollector1.SetActive(false);
        ScoreMultiplierPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 2 pearls for the second ScoreMultiplier tier.
    /// </summary>
    public void ScoreMultiplierPearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("ScoreMultiplierPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 2);
        ScoreMultiplierCollector2.SetActive(false);
        ScoreMultiplierPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 5 pearls for the final ScoreMultiplier tier.
    /// </summary>
    public void ScoreMultiplierPearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("ScoreMultiplierPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 5);
        ScoreMultiplierCollector5.SetActive(false);
        ScoreMultiplierPearlCostObject.SetActive(true);
    }
    //==============================================================
    public void GiftBoxPearlCollector1OnClick()
    {
        Debug.Log("Collector 1");
        PlayerPrefs.SetInt("GiftBoxPearlCollector1", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 1);
        GiftBoxCollector1.SetActive(false);
        GiftBoxPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 2 pearls for the GiftBox tier that starts at 8.
    /// </summary>
    public void GiftBoxPearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("GiftBoxPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 2);
        GiftBoxCollector2.SetActive(false);
        GiftBoxPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Final GiftBox claim. It adds 3 pearls, not 5, and this matches the "3" the reward label
    /// shows before this claim.
    /// </summary>
    public void GiftBoxPearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("GiftBoxPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 3);
        GiftBoxCollector5.SetActive(false);
        GiftBoxPearlCostObject.SetActive(true);
    }

    //============================================================

    public void CompletedMissionsPearlCollector1OnClick()
    {
        Debug.Log("Collector 1");
        PlayerPrefs.SetInt("CompletedMissionsPearlCollector1", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 5);
        CompletedMissionsCollector1.SetActive(false);
        CompletedMissionsPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 10 pearls for the second CompletedMissions tier, matching the "10" reward label.
    /// </summary>
    public void CompletedMissionsPearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("CompletedMissionsPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 10);
        CompletedMissionsCollector2.SetActive(false);
        CompletedMissionsPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 15 pearls for the final CompletedMissions tier, matching the "15" reward label.
    /// </summary>
    public void CompletedMissionsPearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("CompletedMissionsPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 15);
        CompletedMissionsCollector5.SetActive(false);
        CompletedMissionsPearlCostObject.SetActive(true);
    }

    //=============================================

    public void ScoringInOneRunPearlCollector1OnClick()
    {
        Debug.Log("Collector 1");
        PlayerPrefs.SetInt("ScoringInOneRunPearlCollector1", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 1);
        ScoringInOneRunCollector1.SetActive(false);
        ScoringInOneRunPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 5 pearls for the ScoringInOneRun tier that starts at 100000.
    /// </summary>
    public void ScoringInOneRunPearlCollector2OnClick()
    {
        PlayerPrefs.SetInt("ScoringInOneRunPearlCollector2", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 5);
        ScoringInOneRunCollector2.SetActive(false);
        ScoringInOneRunPearlCostObject.SetActive(true);
    }
    /// <summary>
    /// Adds 25 pearls for the ScoringInOneRun tier that starts at 500000.
    /// </summary>
    public void ScoringInOneRunPearlCollector5OnClick()
    {
        PlayerPrefs.SetInt("ScoringInOneRunPearlCollector5", 1);
        PlayerPrefs.SetInt("TotalPearls", PlayerPrefs.GetInt("TotalPearls") + 25);
        ScoringInOneRunCollector5.SetActive(false);
        ScoringInOneRunPearlCostObject.SetActive(true);
    }

    //==============================================================================

    void Update()
    {
        // R writes 0 to every counter and flag that this screen reads, except MissionNumber.
        // "TotalPearls" is not touched, so pearls already added stay.
        if (Input.GetKeyDown(KeyCode.R))
        {
            Debug.Log("R is pressed");
            PlayerPrefs.SetInt("TotalShieldsUsedInGame", 0);
            PlayerPrefs.SetInt("ShieldPearlCollector1", 0);
            PlayerPrefs.SetInt("ShieldPearlCollector2", 0);
            PlayerPrefs.SetInt("ShieldPearlCollector5", 0);

            PlayerPrefs.SetInt("ScoreBoosterUsed", 0);
            PlayerPrefs.SetInt("ScoreBoosterPearlCollector1", 0);
            PlayerPrefs.SetInt("ScoreBoosterPearlCollector2", 0);
            PlayerPrefs.SetInt("ScoreBoosterPearlCollector5", 0);

            PlayerPrefs.SetInt("MegaHeadStartUsed", 0);
            PlayerPrefs.SetInt("MegaHeadStartPearlCollector1", 0);
            PlayerPrefs.SetInt("MegaHeadStartPearlCollector2", 0);
            PlayerPrefs.SetInt("MegaHeadStartPearlCollector5", 0);

            PlayerPrefs.SetInt("MagnetUsed", 0);
            PlayerPrefs.SetInt("MagnetPearlCollector1", 0);
            PlayerPrefs.SetInt("MagnetPearlCollector2", 0);
            PlayerPrefs.SetInt("MagnetPearlCollector5", 0);

            PlayerPrefs.SetInt("TotalMultipliersCollectedInGame", 0);
            PlayerPrefs.SetInt("ScoreMultiplierPearlCollector1", 0);
            PlayerPrefs.SetInt("ScoreMultiplierPearlCollector2", 0);
            PlayerPrefs.SetInt("ScoreMultiplierPearlCollector5", 0);

            PlayerPrefs.SetInt("TotalPurchasedGiftBoxes", 0);
            PlayerPrefs.SetInt("GiftBoxPearlCollector1", 0);
            PlayerPrefs.SetInt("GiftBoxPearlCollector2", 0);
            PlayerPrefs.SetInt("GiftBoxPearlCollector5", 0);

            // MissionNumber is reset to 1. After R, nine presses of Y bring it from 1 to 10, which
            // enters the first CompletedMissions tier.
            PlayerPrefs.SetInt("MissionNumber", 1);
            PlayerPrefs.SetInt("CompletedMissionsPearlCollector1", 0);
            PlayerPrefs.SetInt("CompletedMissionsPearlCollector2", 0);
            PlayerPrefs.SetInt("CompletedMissionsPearlCollector5", 0);

            PlayerPrefs.SetInt("ScoringInOneRunUsed", 0);
            PlayerPrefs.SetInt("ScoringInOneRunPearlCollector1", 0);
            PlayerPrefs.SetInt("ScoringInOneRunPearlCollector2", 0);
            PlayerPrefs.SetInt("ScoringInOneRunPearlCollector5", 0);
        }

        // Y adds one to each of the eight counters in one press. For example, a stored shield
        // count of 9 becomes 10, and the tier mapping below shows Collector1 on this same frame.
        if (Input.GetKeyDown(KeyCode.Y))
        {
            PlayerPrefs.SetInt("TotalShieldsUsedInGame", PlayerPrefs.GetInt("TotalShieldsUsedInGame", 0) + 1);

            PlayerPrefs.SetInt("ScoreBoosterUsed", PlayerPrefs.GetInt("ScoreBoosterUsed", 0) + 1);

            PlayerPrefs.SetInt("MegaHeadStartUsed", PlayerPrefs.GetInt("MegaHeadStartUsed", 0) + 1);

            PlayerPrefs.SetInt("MagnetUsed", PlayerPrefs.GetInt("MagnetUsed", 0) + 1);

            PlayerPrefs.SetInt("TotalMultipliersCollectedInGame", PlayerPrefs.GetInt("TotalMultipliersCollectedInGame", 0) + 1);

            PlayerPrefs.SetInt("TotalPurchasedGiftBoxes", PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0) + 1);

            // Unlike the other counters, a missing MissionNumber is read as 1 here, so the first
            // press stores 2.
            PlayerPrefs.SetInt("MissionNumber", PlayerPrefs.GetInt("MissionNumber", 1) + 1);

            // ScoringInOneRunUsed also moves by only one per press, so Y alone takes 20000 presses
            // to reach its first tier.
            PlayerPrefs.SetInt("ScoringInOneRunUsed", PlayerPrefs.GetInt("ScoringInOneRunUsed", 0) + 1);
        }
        

//===================================================

        ShieldUsedCount = PlayerPrefs.GetInt("TotalShieldsUsedInGame", 0);
        // The Shield counter, read on the line above, and these flags are reread every frame.
        // Writes made by the click handlers or the keys therefore appear without reloading the
        // scene.
        ShieldPearlCollector1 = PlayerPrefs.GetInt("ShieldPearlCollector1", 0);
        ShieldPearlCollector2 = PlayerPrefs.GetInt("ShieldPearlCollector2", 0);
        ShieldPearlCollector5 = PlayerPrefs.GetInt("ShieldPearlCollector5", 0);
        // Same bounds as in Start: 10, 20 and 50. A count of 0, the value after R, shows "Use 10
        // Shields".
        if (ShieldUsedCount < 10)
        {
            ShieldNumbers.text = "Use 10 Shields";
            ShieldPearlCostObject.SetActive(true);
        }

        if (ShieldUsedCount >= 10 && ShieldUsedCount < 20)
        {
            ShieldPearlCostObject.SetActive(false);
            // Turned on every frame while in this tier. For a claimed flag it is turned off again
            // a few lines below in the same pass.
            ShieldCollector1.SetActive(true);
            if (ShieldPearlCollector1 == 0)
            {
                ShieldCollector1.SetActive(true);
            }
            if (ShieldPearlCollector1 == 1)
            {
                ShieldNumbers.text = "Use 20 Shields";
                ShieldNumberOfPearls.text = "2";
                ShieldPearlCostObject.SetActive(true);
                ShieldCollector1.SetActive(false);
            }
        }

        // Second Shield tier. After PearlCollector2OnClick stores flag 1, this pass shows "Use 50
        // Shields" and the reward label "5".
        if (ShieldUsedCount >= 20 && ShieldUsedCount < 50)
        {
            ShieldPearlCostObject.SetActive(false);
            if (ShieldPearlCollector2 == 0)
            {
                ShieldCollector2.SetActive(true);
            }
            if (ShieldPearlCollector2 == 1)
            {
                ShieldNumbers.text = "Use 50 Shields";
                ShieldNumberOfPearls.text = "5";
                ShieldPearlCostObject.SetActive(true);
            }
        }

        // Final Shield tier. The cost object is hidden on every frame, so the activation made by
        // PearlCollector5OnClick lasts only until this line runs.
        if (ShieldUsedCount >= 50)
        {
            ShieldPearlCostObject.SetActive(false);
            if (ShieldPearlCollector5 == 0)
            {
                ShieldCollector5.SetActive(true);
            }
            if (ShieldPearlCollector5 == 1)
            {
                ShieldNumbers.text = "Unlocked All Achievements";
                ShieldNumberOfPearls.text = string.Empty;
            }
        }

        //=========================================================================================

        ScoreBoosterUsedCount = PlayerPrefs.GetInt("ScoreBoosterUsed", 0);
        // ScoreBooster values are reread each frame from "ScoreBoosterUsed" and the flag keys.
        ScoreBoosterPearlCollector1 = PlayerPrefs.GetInt("ScoreBoosterPearlCollector1", 0);
        ScoreBoosterPearlCollector2 = PlayerPrefs.GetInt("ScoreBoosterPearlCollector2", 0);
        ScoreBoosterPearlCollector5 = PlayerPrefs.GetInt("ScoreBoosterPearlCollector5", 0);
        // Bounds 10, 20 and 30, as in Start.
        if (ScoreBoosterUsedCount < 10)
        {
            ScoreBoosterNumbers.text = "Use 10 ScoreBooster";
            ScoreBoosterPearlCostObject.SetActive(true);
        }

        if (ScoreBoosterUsedCount >= 10 && ScoreBoosterUsedCount < 20)
        {
            ScoreBoosterPearlCostObject.SetActive(false);
            // Activated on every frame in this tier; the claimed branch below turns it off again.
            ScoreBoosterCollector1.SetActive(true);
            if (ScoreBoosterPearlCollector1 == 0)
            {
                ScoreBoosterCollector1.SetActive(true);
            }
            if (ScoreBoosterPearlCollector1 == 1)
            {
                ScoreBoosterNumbers.text = "Use 20 ScoreBooster";
                ScoreBoosterNumberOfPearls.text = "2";
                ScoreBoosterPearlCostObject.SetActive(true);
                ScoreBoosterCollector1.SetActive(false);
            }
        }

        // From 20 to 29, Collector2 or the "Use 30 ScoreBooster" goal with a reward label of "5".
        if (ScoreBoosterUsedCount >= 20 && ScoreBoosterUsedCount < 30)
        {
            ScoreBoosterPearlCostObject.SetActive(false);
            if (ScoreBoosterPearlCollector2 == 0)
            {
                ScoreBoosterCollector2.SetActive(true);
            }
            if (ScoreBoosterPearlCollector2 == 1)
            {
                ScoreBoosterNumbers.text = "Use 30 ScoreBooster";
                ScoreBoosterNumberOfPearls.text = "5";
                ScoreBoosterPearlCostObject.SetActive(true);
            }
        }

        // From 30 up, the final ScoreBooster state.
        if (ScoreBoosterUsedCount >= 30)
        {
            ScoreBoosterPearlCostObject.SetActive(false);
            if (ScoreBoosterPearlCollector5 == 0)
            {
                ScoreBoosterCollector5.SetActive(true);
            }
            if (ScoreBoosterPearlCollector5 == 1)
            {
                ScoreBoosterNumbers.text = "Unlocked All Achievements";
                ScoreBoosterNumberOfPearls.text = string.Empty;
            }
        }


        //===========================================================================================

        MegaHeadStartUsedCount = PlayerPrefs.GetInt("MegaHeadStartUsed", 0);
        // MegaHeadStart values are reread each frame.
        MegaHeadStartPearlCollector1 = PlayerPrefs.GetInt("MegaHeadStartPearlCollector1", 0);
        MegaHeadStartPearlCollector2 = PlayerPrefs.GetInt("MegaHeadStartPearlCollector2", 0);
        MegaHeadStartPearlCollector5 = PlayerPrefs.GetInt("MegaHeadStartPearlCollector5", 0);
        // Bounds 10, 20 and 50. A count of 10 after ten presses of Y leaves this block and shows
        // Collector1.
        if (MegaHeadStartUsedCount < 10)
        {
            MegaHeadStartNumbers.text = "Use 10 MegaHeadStart";
            MegaHeadStartPearlCostObject.SetActive(true);
        }

        if (MegaHeadStartUsedCount >= 10 && MegaHeadStartUsedCount < 20)
        {
            MegaHeadStartPearlCostObject.SetActive(false);
            // Activated before the flag check and turned off again by the claimed branch.
            MegaHeadStartCollector1.SetActive(true);
            if (MegaHeadStartPearlCollector1 == 0)
            {
                MegaHeadStartCollector1.SetActive(true);
            }
            if (MegaHeadStartPearlCollector1 == 1)
            {
                MegaHeadStartNumbers.text = "Use 20 MegaHeadStart";
                MegaHeadStartNumberOfPearls.text = "2";
                MegaHeadStartPearlCostObject.SetActive(true);
                MegaHeadStartCollector1.SetActive(false);
            }
        }

        // From 20 to 49: Collector2, or the goal of 50 with a reward label of "5".
        if (MegaHeadStartUsedCount >= 20 && MegaHeadStartUsedCount < 50)
        {
            MegaHeadStartPearlCostObject.SetActive(false);
            if (MegaHeadStartPearlCollector2 == 0)
            {
                MegaHeadStartCollector2.SetActive(true);
            }
            if (MegaHeadStartPearlCollector2 == 1)
            {
                MegaHeadStartNumbers.text = "Use 50 MegaHeadStart";
                MegaHeadStartNumberOfPearls.text = "5";
                MegaHeadStartPearlCostObject.SetActive(true);
            }
        }

        // From 50 up, the final MegaHeadStart state.
        if (MegaHeadStartUsedCount >= 50)
        {
            MegaHeadStartPearlCostObject.SetActive(false);
            if (MegaHeadStartPearlCollector5 == 0)
            {
                MegaHeadStartCollector5.SetActive(true);
            }
            if (MegaHeadStartPearlCollector5 == 1)
            {
                MegaHeadStartNumbers.text = "Unlocked All Achievements";
                MegaHeadStartNumberOfPearls.text = string.Empty;
            }
        }


        //============================================================================================

        MagnetUsedCount = PlayerPrefs.GetInt("MagnetUsed", 0);
        // Magnet values are reread each frame from "MagnetUsed" and the flag keys.
        MagnetPearlCollector1 = PlayerPrefs.GetInt("MagnetPearlCollector1", 0);
        MagnetPearlCollector2 = PlayerPrefs.GetInt("MagnetPearlCollector2", 0);
        MagnetPearlCollector5 = PlayerPrefs.GetInt("MagnetPearlCollector5", 0);
        // Bounds 20, 40 and 100; after R it takes 20 presses of Y to leave this block.
        if (MagnetUsedCount < 20)
        {
            MagnetNumbers.text = "Use 20 Magnet";
            MagnetPearlCostObject.SetActive(true);
        }

        // This tier has no unconditional activation, so Collector1 is set only in the flag-0
        // branch.
        if (MagnetUsedCount >= 20 && MagnetUsedCount < 40)
        {
            MagnetPearlCostObject.SetActive(false);
            if (MagnetPearlCollector1 == 0)
            {
                MagnetCollector1.SetActive(true);
            }
            if (MagnetPearlCollector1 == 1)
            {
                MagnetNumbers.text = "Use 40 Magnet";
                MagnetNumberOfPearls.text = "2";
                MagnetPearlCostObject.SetActive(true);
                MagnetCollector1.SetActive(false);
            }
        }

        // From 40 to 99: Collector2, or the goal of 100 with a reward label of "5".
        if (MagnetUsedCount >= 40 && MagnetUsedCount < 100)
        {
            MagnetPearlCostObject.SetActive(false);
            if (MagnetPearlCollector2 == 0)
            {
                MagnetCollector2.SetActive(true);
            }
            if (MagnetPearlCollector2 == 1)
            {
                MagnetNumbers.text = "Use 100 Magnet";
                MagnetNumberOfPearls.text = "5";
                MagnetPearlCostObject.SetActive(true);
            }
        }

        // From 100 up, the final Magnet state.
        if (MagnetUsedCount >= 100)
        {
            MagnetPearlCostObject.SetActive(false);
            if (MagnetPearlCollector5 == 0)
            {
                MagnetCollector5.SetActive(true);
            }
            if (MagnetPearlCollector5 == 1)
            {
                MagnetNumbers.text = "Unlocked All Achievements";
                MagnetNumberOfPearls.text = string.Empty;
            }
        }

        //==============================================================================

        ScoreMultiplierUsedCount = PlayerPrefs.GetInt("TotalMultipliersCollectedInGame", 0);
        // ScoreMultiplier values are reread each frame; the counter comes from
        // "TotalMultipliersCollectedInGame".
        ScoreMultiplierPearlCollector1 = PlayerPrefs.GetInt("ScoreMultiplierPearlCollector1", 0);
        ScoreMultiplierPearlCollector2 = PlayerPrefs.GetInt("ScoreMultiplierPearlCollector2", 0);
        ScoreMultiplierPearlCollector5 = PlayerPrefs.GetInt("ScoreMultiplierPearlCollector5", 0);
        // Bounds 10, 20 and 50, as in Start.
        if (ScoreMultiplierUsedCount < 10)
        {
            ScoreMultiplierNumbers.text = "Use 10 ScoreMultiplier";
            ScoreMultiplierPearlCostObject.SetActive(true);
        }

        if (ScoreMultiplierUsedCount >= 10 && ScoreMultiplierUsedCount < 20)
        {
            ScoreMultiplierPearlCostObject.SetActive(false);
            // Activated before the flag check; the claimed branch turns it off again.
            ScoreMultiplierCollector1.SetActive(true);
            if (ScoreMultiplierPearlCollector1 == 0)
            {
                ScoreMultiplierCollector1.SetActive(true);
            }
            if (ScoreMultiplierPearlCollector1 == 1)
            {
                ScoreMultiplierNumbers.text = "Use 20 ScoreMultiplier";
                ScoreMultiplierNumberOfPearls.text = "2";
                ScoreMultiplierPearlCostObject.SetActive(true);
                ScoreMultiplierCollector1.SetActive(false);
            }
        }

        // From 20 to 49: Collector2, or the goal of 50 with a reward label of "5".
        if (ScoreMultiplierUsedCount >= 20 && ScoreMultiplierUsedCount < 50)
        {
            ScoreMultiplierPearlCostObject.SetActive(false);
            if (ScoreMultiplierPearlCollector2 == 0)
            {
                ScoreMultiplierCollector2.SetActive(true);
            }
            if (ScoreMultiplierPearlCollector2 == 1)
            {
                ScoreMultiplierNumbers.text = "Use 50 ScoreMultiplier";
                ScoreMultiplierNumberOfPearls.text = "5";
                ScoreMultiplierPearlCostObject.SetActive(true);
            }
        }

        // From 50 up, the final ScoreMultiplier state.
        if (ScoreMultiplierUsedCount >= 50)
        {
            ScoreMultiplierPearlCostObject.SetActive(false);
            if (ScoreMultiplierPearlCollector5 == 0)
            {
                ScoreMultiplierCollector5.SetActive(true);
            }
            if (ScoreMultiplierPearlCollector5 == 1)
            {
                ScoreMultiplierNumbers.text = "Unlocked All Achievements";
                ScoreMultiplierNumberOfPearls.text = string.Empty;
            }
        }

        //===============================================================================

        GiftBoxUsedCount = PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0);
        // GiftBox values are reread each frame from "TotalPurchasedGiftBoxes" and the flag keys.
        GiftBoxPearlCollector1 = PlayerPrefs.GetInt("GiftBoxPearlCollector1", 0);
        GiftBoxPearlCollector2 = PlayerPrefs.GetInt("GiftBoxPearlCollector2", 0);
        GiftBoxPearlCollector5 = PlayerPrefs.GetInt("GiftBoxPearlCollector5", 0);
        // Bounds 4, 8 and 12. Four presses of Y after R reach the first claim.
        if (GiftBoxUsedCount < 4)
        {
            GiftBoxNumbers.text = "Use 4 GiftBox";
            GiftBoxPearlCostObject.SetActive(true);
        }

        if (GiftBoxUsedCount >= 4 && GiftBoxUsedCount < 8)
        {
            GiftBoxPearlCostObject.SetActive(false);
            // Activated before the flag check; the claimed branch turns it off again.
            GiftBoxCollector1.SetActive(true);
            if (GiftBoxPearlCollector1 == 0)
            {
                GiftBoxCollector1.SetActive(true);
            }
            if (GiftBoxPearlCollector1 == 1)
            {
                GiftBoxNumbers.text = "Use 8 GiftBox";
                GiftBoxNumberOfPearls.text = "2";
                GiftBoxPearlCostObject.SetActive(true);
                GiftBoxCollector1.SetActive(false);
            }
        }

        // From 8 to 11: Collector2, or the goal of 12 with a reward label of "3".
        if (GiftBoxUsedCount >= 8 && GiftBoxUsedCount < 12)
        {
            GiftBoxPearlCostObject.SetActive(false);
            if (GiftBoxPearlCollector2 == 0)
            {
                GiftBoxCollector2.SetActive(true);
            }
            if (GiftBoxPearlCollector2 == 1)
            {
                GiftBoxNumbers.text = "Use 12 GiftBox";
                GiftBoxNumberOfPearls.text = "3";
                GiftBoxPearlCostObject.SetActive(true);
            }
        }

        // From 12 up, the final GiftBox state.
        if (GiftBoxUsedCount >= 12)
        {
            GiftBoxPearlCostObject.SetActive(false);
            if (GiftBoxPearlCollector5 == 0)
            {
                GiftBoxCollector5.SetActive(true);
            }
            if (GiftBoxPearlCollector5 == 1)
            {
                GiftBoxNumbers.text = "Unlocked All Achievements";
                GiftBoxNumberOfPearls.text = string.Empty;
            }
        }

        //=========================================================================

        CompletedMissionsUsedCount = PlayerPrefs.GetInt("MissionNumber", 0);
        // CompletedMissions values are reread each frame from "MissionNumber" and the flag keys.
        CompletedMissionsPearlCollector1 = PlayerPrefs.GetInt("CompletedMissionsPearlCollector1", 0);
        CompletedMissionsPearlCollector2 = PlayerPrefs.GetInt("CompletedMissionsPearlCollector2", 0);
        CompletedMissionsPearlCollector5 = PlayerPrefs.GetInt("CompletedMissionsPearlCollector5", 0);
        // This pass writes the label without Start's "Use" prefix, and because Update runs every
        // frame this wording is what stays shown.
        if (CompletedMissionsUsedCount < 10)
        {
            CompletedMissionsNumbers.text = "10 CompletedMissions";
            CompletedMissionsPearlCostObject.SetActive(true);
        }

        if (CompletedMissionsUsedCount >= 10 && CompletedMissionsUsedCount < 15)
        {
            CompletedMissionsPearlCostObject.SetActive(false);
            // Activated before the flag check; the claimed branch turns it off again.
            CompletedMissionsCollector1.SetActive(true);
            if (CompletedMissionsPearlCollector1 == 0)
            {
                CompletedMissionsCollector1.SetActive(true);
            }
            if (CompletedMissionsPearlCollector1 == 1)
            {
                // Claimed tier 1 shows "15 CompletedMissions" with a reward label of "10", the
                // amount of the second handler.
                CompletedMissionsNumbers.text = "15 CompletedMissions";
                CompletedMissionsNumberOfPearls.text = "10";
                CompletedMissionsPearlCostObject.SetActive(true);
                CompletedMissionsCollector1.SetActive(false);
            }
        }

        // From 15 to 19: Collector2, or "20 CompletedMissions" with a reward label of "15".
        if (CompletedMissionsUsedCount >= 15 && CompletedMissionsUsedCount < 20)
        {
            CompletedMissionsPearlCostObject.SetActive(false);
            if (CompletedMissionsPearlCollector2 == 0)
            {
                CompletedMissionsCollector2.SetActive(true);
            }
            if (CompletedMissionsPearlCollector2 == 1)
            {
                CompletedMissionsNumbers.text = "20 CompletedMissions";
                CompletedMissionsNumberOfPearls.text = "15";
                CompletedMissionsPearlCostObject.SetActive(true);
            }
        }

        // From 20 up, the final CompletedMissions state.
        if (CompletedMissionsUsedCount >= 20)
        {
            CompletedMissionsPearlCostObject.SetActive(false);
            if (CompletedMissionsPearlCollector5 == 0)
            {
                CompletedMissionsCollector5.SetActive(true);
            }
            if (CompletedMissionsPearlCollector5 == 1)
            {
                CompletedMissionsNumbers.text = "Unlocked All Achievements";
                CompletedMissionsNumberOfPearls.text = string.Empty;
            }
        }

        //======================================================================

        ScoringInOneRunUsedCount = PlayerPrefs.GetInt("ScoringInOneRunUsed", 0);
        // ScoringInOneRun values are reread each frame from "ScoringInOneRunUsed" and the flag
        // keys.
        ScoringInOneRunPearlCollector1 = PlayerPrefs.GetInt("ScoringInOneRunPearlCollector1", 0);
        ScoringInOneRunPearlCollector2 = PlayerPrefs.GetInt("ScoringInOneRunPearlCollector2", 0);
        ScoringInOneRunPearlCollector5 = PlayerPrefs.GetInt("ScoringInOneRunPearlCollector5", 0);
        // As with CompletedMissions, this pass's labels leave out the "Use" prefix that Start
        // writes.
        if (ScoringInOneRunUsedCount < 20000)
        {
            ScoringInOneRunNumbers.text = "20000 ScoringInOneRun";
            ScoringInOneRunPearlCostObject.SetActive(true);
        }

        if (ScoringInOneRunUsedCount >= 20000 && ScoringInOneRunUsedCount < 100000)
        {
            ScoringInOneRunPearlCostObject.SetActive(false);
            // Activated before the flag check; the claimed branch turns it off again.
            ScoringInOneRunCollector1.SetActive(true);
            if (ScoringInOneRunPearlCollector1 == 0)
            {
                ScoringInOneRunCollector1.SetActive(true);
            }
            if (ScoringInOneRunPearlCollector1 == 1)
            {
                // Claimed tier 1 shows "100000 ScoringInOneRun" with a reward label of "5".
                ScoringInOneRunNumbers.text = "100000 ScoringInOneRun";
                ScoringInOneRunNumberOfPearls.text = "5";
                ScoringInOneRunPearlCostObject.SetActive(true);
                ScoringInOneRunCollector1.SetActive(false);
            }
        }

        // From 100000 to 499999: Collector2, or the 500000 goal with a reward label of "25".
        if (ScoringInOneRunUsedCount >= 100000 && ScoringInOneRunUsedCount < 500000)
        {
            ScoringInOneRunPearlCostObject.SetActive(false);
            if (ScoringInOneRunPearlCollector2 == 0)
            {
                ScoringInOneRunCollector2.SetActive(true);
            }
            if (ScoringInOneRunPearlCollector2 == 1)
            {
                ScoringInOneRunNumbers.text = "500000 ScoringInOneRun";
                ScoringInOneRunNumberOfPearls.text = "25";
                ScoringInOneRunPearlCostObject.SetActive(true);
            }
        }

        // From 500000 up, the final ScoringInOneRun state.
        if (ScoringInOneRunUsedCount >= 500000)
        {
            ScoringInOneRunPearlCostObject.SetActive(false);
            if (ScoringInOneRunPearlCollector5 == 0)
            {
                ScoringInOneRunCollector5.SetActive(true);
            }
            if (ScoringInOneRunPearlCollector5 == 1)
            {
                ScoringInOneRunNumbers.text = "Unlocked All Achievements";
                ScoringInOneRunNumberOfPearls.text = string.Empty;
            }
        }
    }


    /// <summary>
    /// Leaves at once. Unlike onpressback, it neither hides the panel nor shows the loading text,
    /// and it loads MainMenu in the same call.
    /// </summary>
    public void BackButtonOnClick()
    {
        Application.LoadLevel("MainMenu");
    }
}
