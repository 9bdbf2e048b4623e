/*
 * Shows the player's current mission and its three tasks on a menu, and moves the player on to the
 * next mission once all three tasks are done, keeping all progress in PlayerPrefs. Start turns the
 * stored purchase totals into task flags once, and because it runs before the first Update those
 * flags are already present on the first frame. Each frame, Update first lets certain held key
 * pairs set the Mission 1 and Mission 2 flags. It then reads "MissionNumber" (1 if unset), writes
 * that mission's title and task texts, and switches on a tick for each task whose flag is exactly
 * 1. When all three flags are 1, it stores the next mission number and switches the ticks off.
 * Every mission shares the same three text fields and three tick objects, so their state carries
 * over from one mission to the next except where the completion step clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionsMenuControllerScript : MonoBehaviour {
    /// <summary>
    /// Copied from the "MissionNumber" pref on every frame in Update, so a value set in the
    /// Inspector or by other code is overwritten on the next frame. This class never writes the
    /// field back to PlayerPrefs.
    /// </summary>
    public int MissionNumber;
    /// <summary>
    /// Title label: it gets "Mission N" while a mission is shown and "Missions Completed" once
    /// mission 29 is finished.
    /// </summary>
    public Text MissionNumberText;
    /// <summary>
    /// Task labels 1 to 3 are rewritten every frame with the current mission's task texts, and each
    /// one pairs with the tick of the same number.
    /// </summary>
    public Text TaskField1;
    public Text TaskField2;
    public Text TaskField3;
    /// <summary>
    /// Tick objects 1 to 3 are switched on only by a task flag equal to 1 and switched off only
    /// when a mission completes, so a tick that is on stays on while the mission number is
    /// unchanged.
    /// </summary>
    public GameObject TaskTick1;
    public GameObject TaskTick2;
    public GameObject TaskTick3;
	
	/// <summary>
	/// Turns stored purchase totals into task flags each time the menu starts. Each flag is written
	/// once the total has reached its count. For example, a gift box total of 2 sets "Mission4Task3"
	/// and "Mission6Task3", even if the total went from 0 to 2 between two visits. Flags already
	/// written stay at 1, so running this again is harmless.
	/// </summary>
	void Start () {
        // Each test reads the gift box total again with a default of 0, so a player who has never
        // bought one sets no flag. The tests are separate ifs, not else-if, so a total of 3 sets
        // three flags in one pass: Mission4Task3, Mission6Task3 and Mission10Task2.
        if (PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0) >= 1) {
            PlayerPrefs.SetInt("Mission4Task3", 1);
        }
        if (PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0) >= 2) {
            PlayerPrefs.SetInt("Mission6Task3", 1);
        }
        if (PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0) >= 3) {
            PlayerPrefs.SetInt("Mission10Task2", 1);
        }
        if (PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0) >= 4) {
            PlayerPrefs.SetInt("Mission15Task3", 1);
        }
        if (PlayerPrefs.GetInt("TotalPurchasedGiftBoxes", 0) >= 5) {
            PlayerPrefs.SetInt("Mission19Task1", 1);
        }
        // A shield total of 1 or more credits Mission 10 task 1.
        if (PlayerPrefs.GetInt("TotalPurchasedShields", 0) >= 1) {
            PlayerPrefs.SetInt("Mission10Task1", 1);
        }
        // The mega headstart total feeds Mission 9 task 3 at a count of 1 and Mission 12 task 2 at
        // a count of 2. Start only writes 1 and never clears a flag, so once a flag is set it
        // stays set whatever the totals are later.
        if (PlayerPrefs.GetInt("TotalPurchasedMegaHeadStarts", 0) >= 1) {
            PlayerPrefs.SetInt("Mission9Task3", 1);
        }
        if (PlayerPrefs.GetInt("TotalPurchasedMegaHeadStarts", 0) >= 2) {
            PlayerPrefs.SetInt("Mission12Task2", 1);
        }
    }
	
	/// <summary>
	/// Runs every frame: the key pairs come first, then the mission display, so a flag set by keys
	/// in one frame is seen by the mission block in that same frame. For example, holding A, Q, W
	/// and E together while mission 1 is shown sets all three Mission 1 flags, and the mission 1
	/// block then stores 2 as the next mission within that same frame.
	/// </summary>
	void Update () {
        // Input.GetKey is true on every frame the key is held, so the flag is written again each
        // frame while both keys are down. Holding only one key of a pair writes nothing. A is
        // shared by the three Mission 1 pairs.
        if (Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.Q)) {
            PlayerPrefs.SetInt("Mission1Task1", 1);
        }
        if (Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.W)) {
            PlayerPrefs.SetInt("Mission1Task2",1);
        }
        if (Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.E)) {
            PlayerPrefs.SetInt("Mission1Task3", 1);
        }
        // S pairs with Z, X and C for the three Mission 2 flags. These flags are written whatever
        // mission is current, so they can be set ahead of time, and their ticks then show as soon
        // as mission 2 is reached.
        if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.Z)) {
            PlayerPrefs.SetInt("Mission2Task1", 1);
        }
        if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.X)) {
            PlayerPrefs.SetInt("Mission2Task2", 1);
        }
        if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.C)) {
            PlayerPrefs.SetInt("Mission2Task3", 1);
        }

        
        // Read every frame with a default of 1, so a player with no stored value starts at mission
        // 1. Each mission block below is a separate if, not else-if. Storing a new number inside
        // one block does not change this field, so later blocks in the same frame stay skipped and
        // the next mission is shown from the next frame. A stored value outside 1 to 29 matches no
        // block, and the labels and ticks then keep whatever they last showed.
        MissionNumber = PlayerPrefs.GetInt("MissionNumber",1);

        // Every mission block follows the same order: set the title and task texts, switch on a
        // tick for each flag equal to 1, then check all three flags together. The texts are set on
        // every frame, even when they have not changed.
        if (MissionNumber == 1) {

            MissionNumberText.text = "Mission 1";
            TaskField1.text = "Collect 100 Coins";
            TaskField2.text = "Jump 3 times";
            TaskField3.text = "Score 500 points in one Run";

            // The flag must be exactly 1. The default of 0 covers a key that was never written,
            // and any other stored value also leaves the tick off.
            if (PlayerPrefs.GetInt("Mission1Task1", 0) == 1 ) {
                TaskTick1.SetActive(true);
            }
             if (PlayerPrefs.GetInt("Mission1Task2", 0)==1) {
                TaskTick2.SetActive(true);
            }

             if (PlayerPrefs.GetInt("Mission1Task3", 0) == 1)
             {
                 TaskTick3.SetActive(true);
            
             }


             // Completion needs all three flags equal to 1 in the same frame. When that holds, the
             // ticks just switched on are switched off again before the frame is drawn, so the
             // completed mission never shows three ticks and the cleared ticks are ready for the
             // next mission's flags.
             if ((PlayerPrefs.GetInt("Mission1Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission1Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission1Task3", 0) == 1)) {
                 // Only the stored pref moves forward. The field MissionNumber stays at 1 until
                 // the next Update reads it again, which is what keeps the mission 2 block from
                 // also running in this frame.
                 PlayerPrefs.SetInt("MissionNumber", 2);
                 TaskTick1.SetActive(false);
                 TaskTick2.SetActive(false);
                 TaskTick3.SetActive(false);
             }
        }
        // Mission 2's three flags can come from the S key pairs above, including before this
        // mission is reached.
        if (MissionNumber == 2) {
            MissionNumberText.text = "Mission 2";
            TaskField1.text = "pick up 1 coin magnets in one run";
            TaskField2.text = "Collect 20 Coins with Coins Magnet";
            TaskField3.text = "Use 4 shield in one run ";
            // GetInt without a default returns 0 for a missing key, which gives the same result as
            // the explicit 0 used in the other blocks.
            if (PlayerPrefs.GetInt("Mission2Task1") == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission2Task2") == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission2Task3") == 1)
            {
                TaskTick3.SetActive(true);
            }
            if ((PlayerPrefs.GetInt("Mission2Task1") == 1) && (PlayerPrefs.GetInt("Mission2Task2") == 1) && (PlayerPrefs.GetInt("Mission2Task3") == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 3);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // Within this class, Mission 3's flags are only read, so this block just mirrors their
        // stored values.
        if (MissionNumber == 3) {
            MissionNumberText.text = "Mission 3";
            TaskField1.text = "Use two mega headstarts";
            TaskField2.text = "use one shield";
            TaskField3.text = "score 1000 points in one run";

            if (PlayerPrefs.GetInt("Mission3Task1", 0) == 1) {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission3Task2", 0) == 1) {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission3Task3", 0) == 1) {
                TaskTick3.SetActive(true);

            }


            // Worked example: MissionNumber is stored as 3 and all three Mission3 flags are 1.
            // This frame shows Mission 3, stores 4 and clears the ticks. The next frame reads 4
            // and shows the Mission 4 texts, with ticks only for Mission4 flags that are already
            // 1.
            if ((PlayerPrefs.GetInt("Mission3Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission3Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission3Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 4);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // "Mission4Task3" is set from Start once at least one gift box has been bought.
        if (MissionNumber == 4) {
            MissionNumberText.text = "Mission 4";
            TaskField1.text = "use Six shield";
            TaskField2.text = "Pick up one 2X";
            TaskField3.text = "Buy a gift box";

            if (PlayerPrefs.GetInt("Mission4Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission4Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            // A total that reaches 1 while the menu stays open is not seen here until Start runs
            // again, because Start checks the totals only once for each component instance.
            if (PlayerPrefs.GetInt("Mission4Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission4Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission4Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission4Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 5);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // Mission 5 reuses the same labels and ticks. Mission 4's completion step has already
        // switched the ticks off, so only Mission5 flags equal to 1 turn them back on.
        if (MissionNumber == 5) {
            MissionNumberText.text = "Mission 5";
            TaskField1.text = "roll 3 times in one run";
            TaskField2.text = "Use four mega headstart ";
            TaskField3.text = "Score 2000 points in one run";

            if (PlayerPrefs.GetInt("Mission5Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission5Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission5Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission5Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission5Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission5Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 6);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // "Mission6Task3" comes from Start at a gift box total of 2 or more.
        if (MissionNumber == 6) {
            MissionNumberText.text = "Mission 6";
            TaskField1.text = "Jump 10 times";
            TaskField2.text = "Collect 50 coins without magnet";
            TaskField3.text = "Buy a 2 gift box";

            if (PlayerPrefs.GetInt("Mission6Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission6Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            // Flags that Start writes for later missions wait in PlayerPrefs until their mission
            // comes up. For example, a gift box total of 5 at Start sets this flag long before
            // mission 6 is reached, and the tick shows on mission 6's first frame.
            if (PlayerPrefs.GetInt("Mission6Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission6Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission6Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission6Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 7);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // Neither Start nor the key pairs write the Mission 7 flags, so this block only mirrors
        // their stored values.
        if (MissionNumber == 7) {
            MissionNumberText.text = "Mission 7";
            TaskField1.text = "Collect 2000 coins";
            TaskField2.text = "Use 2 shield in one run";
            TaskField3.text = "Use eight score booster";

            if (PlayerPrefs.GetInt("Mission7Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission7Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission7Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission7Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission7Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission7Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 8);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 8) {
            MissionNumberText.text = "Mission 8";
            TaskField1.text = "Pick up 2 coins magnet in one run";
            TaskField2.text = "roll 5 times in one run";
            TaskField3.text = "Use one score booster";

            if (PlayerPrefs.GetInt("Mission8Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission8Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission8Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            // Storing 9 here hands over to the mission 9 block on the following frame.
            if ((PlayerPrefs.GetInt("Mission8Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission8Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission8Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 9);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // "Mission9Task3" comes from Start at a mega headstart total of 1 or more.
        if (MissionNumber == 9) {
            // Mission 9 begins on the frame after mission 8 stores 9, and any Mission9 flags
            // already at 1 show their ticks at once.
            MissionNumberText.text = "Mission 9";
            TaskField1.text = "Use ten score booster ";
            TaskField2.text = "Collect 3000 coins";
            TaskField3.text = "Buy one mega headstart";

            if (PlayerPrefs.GetInt("Mission9Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission9Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            // The same Start pass that sets this flag at a mega headstart total of 1 also sets
            // Mission12Task2 at a total of 2. A player who bought two before reaching mission 9
            // therefore has both ticks ready.
            if (PlayerPrefs.GetInt("Mission9Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission9Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission9Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission9Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 10);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // Task 1 comes from the shield total reaching 1, and task 2 from the gift box total
        // reaching 3. The task 1 text asks for three shields, but its flag follows the count
        // checked in Start.
        if (MissionNumber == 10) {
            MissionNumberText.text = "Mission 10";
            TaskField1.text = "Buy three shields";
            TaskField2.text = "Buy a three gift box";
            TaskField3.text = "roll 8 times in one run";

            if (PlayerPrefs.GetInt("Mission10Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission10Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            // Start does not write task 3, so mission 10 completes only once Mission10Task3 is
            // also 1, in addition to the two flags driven by purchases.
            if (PlayerPrefs.GetInt("Mission10Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission10Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission10Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission10Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 11);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // The counts in the label texts are display strings only; this class never compares
        // anything against them and just reads the Mission11 flags.
        if (MissionNumber == 11) {
            MissionNumberText.text = "Mission 11";
            TaskField1.text = "Score 15000 in one run";
            TaskField2.text = "Pick up two 2X";
            TaskField3.text = "Use Six mega headstart";

            if (PlayerPrefs.GetInt("Mission11Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission11Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission11Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission11Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission11Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission11Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 12);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // "Mission12Task2" comes from Start at a mega headstart total of 2 or more.
        if (MissionNumber == 12) {
            // Mission 12 is the last mission that Start feeds through the mega headstart total.
            // The total of 2 that sets its second flag also met the count for mission 9 task 3.
            MissionNumberText.text = "Mission 12";
            TaskField1.text = "Score 20000 in one run";
            TaskField2.text = "Buy two mega headstart";
            TaskField3.text = "Buy Three X2";

            if (PlayerPrefs.GetInt("Mission12Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission12Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            // Start writes neither task 1 nor task 3 here, so a mega headstart total of 2 alone
            // ticks only the middle task.
            if (PlayerPrefs.GetInt("Mission12Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission12Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission12Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission12Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 13);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // From here on, the blocks repeat the same steps with their own key names. Each one stores
        // the next number: 13 stores 14, and so on up to 28 storing 29.
        if (MissionNumber == 13) {
            MissionNumberText.text = "Mission 13";
            TaskField1.text = "roll 10 times in one run";
            TaskField2.text = "Use mega headstart";
            TaskField3.text = "Collect 5 coins magnet in one run";

            if (PlayerPrefs.GetInt("Mission13Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission13Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission13Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission13Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission13Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission13Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 14);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 14) {
            MissionNumberText.text = "Mission 14";
            TaskField1.text = "Use twelve score booster";
            TaskField2.text = "Collect 5000 coins";
            TaskField3.text = "roll 12 times in one run";

            if (PlayerPrefs.GetInt("Mission14Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission14Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission14Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            // Storing 15 leads to the mission 15 block, whose third flag Start may already have
            // written at a gift box total of 4.
            if ((PlayerPrefs.GetInt("Mission14Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission14Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission14Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 15);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // "Mission15Task3" comes from Start at a gift box total of 4 or more.
        if (MissionNumber == 15) {
            MissionNumberText.text = "Mission 15";
            TaskField1.text = "Pick up 4 coins magnet in one run";
            TaskField2.text = "Jump 20 times";
            TaskField3.text = "Buy Four gift box";

            if (PlayerPrefs.GetInt("Mission15Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission15Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            // Start sets the lower gift box flags in the same pass, so a total of 4 stores the
            // flags for Mission 4 task 3, Mission 6 task 3, Mission 10 task 2 and Mission 15 task
            // 3 all at once.
            if (PlayerPrefs.GetInt("Mission15Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission15Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission15Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission15Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 16);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // The label texts here and in the following blocks change only what the player reads; the
        // flag names checked below are fixed by the mission number.
        if (MissionNumber == 16) {
            MissionNumberText.text = "Mission 16";
            TaskField1.text = "Use eight mega headstart";
            TaskField2.text = "Pick up 3 coins magnet in one run";
            TaskField3.text = "Score 25000 points in one run";

            if (PlayerPrefs.GetInt("Mission16Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission16Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission16Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission16Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission16Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission16Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 17);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 17) {
            MissionNumberText.text = "Mission 17";
            TaskField1.text = "score 30000 points in one run";
            TaskField2.text = "Collect 2 jumper in one run";
            TaskField3.text = "Use 3 shield";

            if (PlayerPrefs.GetInt("Mission17Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission17Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission17Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            // These three tests read PlayerPrefs again instead of reusing the tick checks above.
            // They agree with the ticks because nothing changes the prefs between the two reads
            // within this frame.
            if ((PlayerPrefs.GetInt("Mission17Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission17Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission17Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 18);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 18) {
            MissionNumberText.text = "Mission 18";
            TaskField1.text = "Score 40000 points in one run ";
            TaskField2.text = "Use 5 shield in one run ";
            TaskField3.text = "Roll 15 times in one run";

            if (PlayerPrefs.GetInt("Mission18Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission18Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission18Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission18Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission18Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission18Task3", 0) == 1))
            {
                // Storing 19 moves the player to the mission whose first task Start may already
                // have ticked at a gift box total of 5.
                PlayerPrefs.SetInt("MissionNumber", 19);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // "Mission19Task1" comes from Start at a gift box total of 5 or more.
        if (MissionNumber == 19) {
            MissionNumberText.text = "Mission 19";
            TaskField1.text = "Buy 5 gift box";
            TaskField2.text = "Roll 20 times in one run";
            TaskField3.text = "score 45000 in one run";

            if (PlayerPrefs.GetInt("Mission19Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            // Start writes neither task 2 nor task 3 here, so a high gift box total alone never
            // finishes mission 19.
            if (PlayerPrefs.GetInt("Mission19Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission19Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission19Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission19Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission19Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 20);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // Missions 20 through 28 are shown only from stored PlayerPrefs flags, and none of their
        // keys appear in Start or in the key pairs.
        if (MissionNumber == 20) {
            MissionNumberText.text = "Mission 20";
            TaskField1.text = "score 50000 point in one run";
            TaskField2.text = "use score booster +5";
            TaskField3.text = "Buy three Score Booster +5";

            if (PlayerPrefs.GetInt("Mission20Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission20Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission20Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission20Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission20Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission20Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 21);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 21) {
            MissionNumberText.text = "Mission 21";
            TaskField1.text = "Jump over 15 cars";
            TaskField2.text = "Use ten shield in one run";
            TaskField3.text = "Collect 2000 coins in one run";

            if (PlayerPrefs.GetInt("Mission21Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission21Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission21Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission21Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission21Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission21Task3", 0) == 1))
            {
                // Storing 22 is picked up when the next frame reads the number.
                PlayerPrefs.SetInt("MissionNumber", 22);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }

        if (MissionNumber == 22) {
            MissionNumberText.text = "Mission 22";
            TaskField1.text = "Roll 50 times in one run";
            TaskField2.text = "Use 5 coins magnet";
            TaskField3.text = "Use one score booster";

            if (PlayerPrefs.GetInt("Mission22Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission22Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission22Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission22Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission22Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission22Task3", 0) == 1))
            {
                // As in every block, the completion branch clears the ticks before mission 23's
                // flags are read on the next frame.
                PlayerPrefs.SetInt("MissionNumber", 23);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }

        if (MissionNumber == 23) {
            MissionNumberText.text = "Mission 23";
            TaskField1.text = "collect  Five 2X";
            TaskField2.text = "Score 100000 point in one run";
            TaskField3.text = "Jump Over 10 Fountains";

            if (PlayerPrefs.GetInt("Mission23Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission23Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission23Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission23Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission23Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission23Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 24);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 24) {
            MissionNumberText.text = "Mission 24";
            TaskField1.text = "Collect 2500 coins in one run";
            TaskField2.text = "Use Three score booster";
            TaskField3.text = "Score 500 point in right line";

            if (PlayerPrefs.GetInt("Mission24Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission24Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission24Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission24Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission24Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission24Task3", 0) == 1))
            {
                // Storing 25 follows the same one-frame handover as the earlier missions.
                PlayerPrefs.SetInt("MissionNumber", 25);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 25) {
            MissionNumberText.text = "Mission 25";
            TaskField1.text = "Roll 100 times in one run";
            TaskField2.text = "Jump over 15 Fountains";
            TaskField3.text = "Jump over 25 cars in one run";

            if (PlayerPrefs.GetInt("Mission25Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission25Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission25Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission25Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission25Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission25Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 26);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 26) {
            MissionNumberText.text = "Mission 26";
            // The text mentions gift boxes, but the flag read here is Mission26Task1, which Start
            // does not set. The gift box total drives only the flags for missions 4, 6, 10, 15 and
            // 19.
            TaskField1.text = "Use 5 gift box";
            TaskField2.text = "Score 500 point in left line";
            TaskField3.text = "Collect 50 coins with coin magnet";

            if (PlayerPrefs.GetInt("Mission26Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission26Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission26Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission26Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission26Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission26Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 27);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 27) {
            MissionNumberText.text = "Mission 27";
            TaskField1.text = "Use 5 jumper in one run";
            TaskField2.text = "Jump over 20 Fountains";
            TaskField3.text = "Score 150000 points in one run";

            if (PlayerPrefs.GetInt("Mission27Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission27Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission27Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission27Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission27Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission27Task3", 0) == 1))
            {
                PlayerPrefs.SetInt("MissionNumber", 28);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        if (MissionNumber == 28) {
            MissionNumberText.text = "Mission 28";
            TaskField1.text = "Use 10 mega headstart";
            TaskField2.text = "Roll 100 times in one run";
            TaskField3.text = "Score 500 points in center line";

            if (PlayerPrefs.GetInt("Mission28Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission28Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission28Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            if ((PlayerPrefs.GetInt("Mission28Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission28Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission28Task3", 0) == 1))
            {
                // Storing 29 reaches the last block, and no block matches a number above 29.
                PlayerPrefs.SetInt("MissionNumber", 29);
                TaskTick1.SetActive(false);
                TaskTick2.SetActive(false);
                TaskTick3.SetActive(false);
            }
        }
        // Mission 29 is the last block and the only one that has no next number to store.
        if (MissionNumber == 29) {
            MissionNumberText.text = "Mission 29";
            TaskField1.text = "collect Ten 2X in one run";
            TaskField2.text = "use 30 shields in one run";
            TaskField3.text = "Jump over 50 Fountains";

            if (PlayerPrefs.GetInt("Mission29Task1", 0) == 1)
            {
                TaskTick1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission29Task2", 0) == 1)
            {
                TaskTick2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Mission29Task3", 0) == 1)
            {
                TaskTick3.SetActive(true);

            }


            // When all three flags are 1, the labels set at the top of this block are overwritten
            // within the same frame. On every later frame the task texts are written first and
            // then replaced, and only the final text is drawn. MissionNumber stays at 29 and the
            // ticks are not switched off, so they stay on next to the completed message.
            if ((PlayerPrefs.GetInt("Mission29Task1", 0) == 1) && (PlayerPrefs.GetInt("Mission29Task2", 0) == 1) && (PlayerPrefs.GetInt("Mission29Task3", 0) == 1))
            {
                TaskField1.text = "All Missions Completed";
                TaskField2.text = "All Missions Completed";
                TaskField3.text = "All Missions Completed";
                MissionNumberText.text = "Missions Completed";
            }
        }
	}
}
