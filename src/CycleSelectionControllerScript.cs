/*
 * Shop for five cycles, kept in PlayerPrefs. Start reads each cycle's owned flag and shows either
 * its two buy buttons or its use button. Each buy handler checks a coin or pearl balance against a
 * fixed price, deducts it, stores the owned flag and swaps the buttons. On failure it shows the
 * Insufficient text, which Update hides about one second later. Use handlers show one of six cycle
 * models and store that cycle's index under "ActiveCycle".
 */
using UnityEngine;
using UnityEngine.UI;

public class CycleSelectionControllerScript : MonoBehaviour {
	
	/// <summary>
	/// Message shown when a balance is below the price; Update hides it once FireRate has passed.
	/// </summary>
	public Text Insufficient;
	/// <summary>
	/// True only while the Insufficient message is showing, so Update stops hiding it every frame
	/// once it is already hidden.
	/// </summary>
	public bool InsufficientFlag;
	/// <summary>
	/// Time.time deadline in seconds for hiding the message: a failed purchase at 12.4 s sets 13.4,
	/// and the message goes away on the first frame after that.
	/// </summary>
	public float FireRate = 0;
	
	public Button UseButtonRedCycle;
	public Button BuyRedCycleWithCoins;
	public Button BuyRedCycleWithPearls;
	/// <summary>
	/// Value of PlayerPrefs "RedCycleActive" read in Start (0 not owned, 1 owned); the buy methods
	/// write PlayerPrefs but not this field, so it keeps its Start value.
	/// </summary>
	public int RedCycleActiveFlag;
	
	public Button UseButtonPurpleCycle;
	public Button BuyPurpleCycleWithCoins;
	public Button BuyPurpleCycleWithPearls;
	/// <summary>
	/// Same role as RedCycleActiveFlag, for the key "PurpleCycleActive".
	/// </summary>
	public int PurpleCycleActiveFlag;
	
	public Button UseButtonGreenCycle;
	public Button BuyGreenCycleWithCoins;
	public Button BuyGreenCycleWithPearls;
	/// <summary>
	/// Same role as RedCycleActiveFlag, for the key "GreenCycleActive".
	/// </summary>
	public int GreenCycleActiveFlag;
	
	public Button UseButtonX6Cycle;
	public Button BuyX6CycleWithCoins;
	public Button BuyX6CycleWithPearls;
	/// <summary>
	/// Same role as RedCycleActiveFlag, for the key "X6CycleActive".
	/// </summary>
	public int X6CycleActiveFlag;
	
	public Button UseButtonX10Cycle;
	public Button BuyX10CycleWithCoins;
	public Button BuyX10CycleWithPearls;
	/// <summary>
	/// Same role as RedCycleActiveFlag, for the key "X10CycleActive".
	/// </summary>
	public int X10CycleActiveFlag;
	
	/// <summary>
	/// The six models are switched by the use handlers, which leave exactly one of them active.
	/// </summary>
	public GameObject CycleDefaultObject;
	public GameObject CycleRedObject;
	public GameObject CyclePurpleObject;
	public GameObject CycleGreenObject;
	public GameObject CycleX6Object;
	public GameObject CycleX10Object;
	
	
	// Use this for initialization
	void Start () {
		// Clears any message state and sets the deadline to now, so Update has nothing to hide at
		// first.
		InsufficientFlag = false;
		FireRate = Time.time;
		
		// The default 0 treats a missing key as not owned; a stored value other than 0 or 1
		// matches neither branch and leaves the buttons as set in the scene.
		RedCycleActiveFlag = PlayerPrefs.GetInt ("RedCycleActive",0);
		if (RedCycleActiveFlag == 0) {
			BuyRedCycleWithCoins.gameObject.SetActive (true);
			BuyRedCycleWithPearls.gameObject.SetActive (true);
			UseButtonRedCycle.gameObject.SetActive (false);
		} 
		
		if (RedCycleActiveFlag == 1) {
			BuyRedCycleWithCoins.gameObject.SetActive (false);
			BuyRedCycleWithPearls.gameObject.SetActive (false);
			UseButtonRedCycle.gameObject.SetActive (true);
		}
		
		// Same two-branch pattern as for red, for the purple buttons.
		PurpleCycleActiveFlag = PlayerPrefs.GetInt ("PurpleCycleActive",0);
		if (PurpleCycleActiveFlag == 0) {
			BuyPurpleCycleWithCoins.gameObject.SetActive (true);
			BuyPurpleCycleWithPearls.gameObject.SetActive (true);
			UseButtonPurpleCycle.gameObject.SetActive (false);
		} 
		
		if (PurpleCycleActiveFlag == 1) {
			BuyPurpleCycleWithCoins.gameObject.SetActive (false);
			BuyPurpleCycleWithPearls.gameObject.SetActive (false);
			UseButtonPurpleCycle.gameObject.SetActive (true);
		}
		
		// Same pattern, for the green buttons.
		GreenCycleActiveFlag = PlayerPrefs.GetInt ("GreenCycleActive",0);
		if (GreenCycleActiveFlag == 0) {
			BuyGreenCycleWithCoins.gameObject.SetActive (true);
			BuyGreenCycleWithPearls.gameObject.SetActive (true);
			UseButtonGreenCycle.gameObject.SetActive (false);
		} 
		
		if (GreenCycleActiveFlag == 1) {
			BuyGreenCycleWithCoins.gameObject.SetActive (false);
			BuyGreenCycleWithPearls.gameObject.SetActive (false);
			UseButtonGreenCycle.gameObject.SetActive (true);
		}
		
		// Same pattern, for the X6 buttons.
		X6CycleActiveFlag = PlayerPrefs.GetInt ("X6CycleActive",0);
		if (X6CycleActiveFlag == 0) {
			BuyX6CycleWithCoins.gameObject.SetActive (true);
			BuyX6CycleWithPearls.gameObject.SetActive (true);
			UseButtonX6Cycle.gameObject.SetActive (false);
		} 
		
		if (X6CycleActiveFlag == 1) {
			BuyX6CycleWithCoins.gameObject.SetActive (false);
			BuyX6CycleWithPearls.gameObject.SetActive (false);
			UseButtonX6Cycle.gameObject.SetActive (true);
		}
		
		// Same pattern, for the X10 buttons.
		X10CycleActiveFlag = PlayerPrefs.GetInt ("X10CycleActive",0);
		if (X10CycleActiveFlag == 0) {
			BuyX10CycleWithCoins.gameObject.SetActive (true);
			BuyX10CycleWithPearls.gameObject.SetActive (true);
			UseButtonX10Cycle.gameObject.SetActive (false);
		} 
		
		if (X10CycleActiveFlag == 1) {
			BuyX10CycleWithCoins.gameObject.SetActive (false);
			BuyX10CycleWithPearls.gameObject.SetActive (false);
			UseButtonX10Cycle.gameObject.SetActive (true);
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Both conditions are needed: the time check keeps the message up for about a second, and
		// the flag limits the hiding to once per failure.
		if (Time.time > FireRate && InsufficientFlag) {
			InsufficientFlag = false;
			Insufficient.gameObject.SetActive(false);
		}
		
	}
	
	
	//RED CYCLE BUYING METHODS
	
	public void BuyRedCycleByCoins()
	{
		Debug.Log ("Buy Red Cycle by Coins");
		// Price 250000 coins. GetInt without a default returns 0 for a missing key, so a new
		// player fails here. A balance of exactly 250000 succeeds and leaves 0.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 250000) {
			// Reads the balance again and writes it back reduced; for example, 300000 becomes
			// 50000.
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 250000);
			// Storing the flag makes the next Start show the use button instead of the buy
			// buttons.
			PlayerPrefs.SetInt ("RedCycleActive",1);
			BuyRedCycleWithCoins.gameObject.SetActive (false);
			BuyRedCycleWithPearls.gameObject.SetActive (false);
			UseButtonRedCycle.gameObject.SetActive (true);
		} else {
			// On failure, no PlayerPrefs value changes; only the message state is set.
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			// The one-second deadline that Update checks.
			FireRate = Time.time + 1;
		}
	}
	
	public void BuyRedCycleByPearls()
	{
		Debug.Log ("Buy Red Cycle by Pearls");
		// Price 25 pearls. In every cycle, the coin price is 10000 times the pearl price (250000 /
		// 25).
		if (PlayerPrefs.GetInt ("TotalPearls") >= 25) {
			if(PlayerPrefs.GetInt ("TotalPearls") >= 25)
			{
				PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt("TotalPearls") - 25);
				PlayerPrefs.SetInt ("RedCycleActive",1);
				BuyRedCycleWithCoins.gameObject.SetActive (false);
				BuyRedCycleWithPearls.gameObject.SetActive (false);
				UseButtonRedCycle.gameObject.SetActive (true);
			}
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	
	//PURPLE CYCLE BUYING METHODS
	
	public void BuyPurpleCycleByCoins()
	{
		Debug.Log ("Purple Cycle by Coins");
		// Price 650000 coins, with the same deduct, flag and button-swap steps as red.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 650000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 650000);
			PlayerPrefs.SetInt ("PurpleCycleActive",1);
			BuyPurpleCycleWithCoins.gameObject.SetActive (false);
			BuyPurpleCycleWithPearls.gameObject.SetActive (false);
			UseButtonPurpleCycle.gameObject.SetActive (true);
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	public void BuyPurpleCycleByPearls()
	{
		Debug.Log ("Buy Purple Cycle by Pearls");
		// Price 65 pearls.
		if (PlayerPrefs.GetInt ("TotalPearls") >= 65) {
			if(PlayerPrefs.GetInt ("TotalPearls") >= 65)
			{
				PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt("TotalPearls") - 65);
				PlayerPrefs.SetInt ("PurpleCycleActive",1);
				BuyPurpleCycleWithCoins.gameObject.SetActive (false);
				BuyPurpleCycleWithPearls.gameObject.SetActive (false);
				UseButtonPurpleCycle.gameObject.SetActive (true);
			}
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	//GREEN CYCLE BUYING METHODS
	
	public void BuyGreenCycleByCoins()
	{
		Debug.Log ("Buy Green Cycle by Coins");
		// Price 1400000 coins.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 1400000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 1400000);
			PlayerPrefs.SetInt ("GreenCycleActive",1);
			BuyGreenCycleWithCoins.gameObject.SetActive (false);
			BuyGreenCycleWithPearls.gameObject.SetActive (false);
			UseButtonGreenCycle.gameObject.SetActive (true);
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	public void BuyGreenCycleByPearls()
	{
		Debug.Log ("Buy Green Cycle by Pearls");
		// Price 140 pearls.
		if (PlayerPrefs.GetInt ("TotalPearls") >= 140) {
			if(PlayerPrefs.GetInt ("TotalPearls") >= 140)
			{
				PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt("TotalPearls") - 140);
				PlayerPrefs.SetInt ("GreenCycleActive",1);
				BuyGreenCycleWithCoins.gameObject.SetActive (false);
				BuyGreenCycleWithPearls.gameObject.SetActive (false);
				UseButtonGreenCycle.gameObject.SetActive (true);
			}
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	
	//X6 CYCLE BUYING METHODS
	
	public void BuyX6CycleByCoins()
	{
		Debug.Log ("Buy X6 Cycle by Coins");
		// Price 3000000 coins.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 3000000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 3000000);
			PlayerPrefs.SetInt ("X6CycleActive",1);
			BuyX6CycleWithCoins.gameObject.SetActive (false);
			BuyX6CycleWithPearls.gameObject.SetActive (false);
			UseButtonX6Cycle.gameObject.SetActive (true);
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	public void BuyX6CycleByPearls()
	{
		Debug.Log ("Buy X6 Cycle by Pearls");
		// Price 300 pearls.
		if (PlayerPrefs.GetInt ("TotalPearls") >= 300) {
			if(PlayerPrefs.GetInt ("TotalPearls") >= 300)
			{
				PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt("TotalPearls") - 300);
				PlayerPrefs.SetInt ("X6CycleActive",1);
				BuyX6CycleWithCoins.gameObject.SetActive (false);
				BuyX6CycleWithPearls.gameObject.SetActive (false);
				UseButtonX6Cycle.gameObject.SetActive (true);
			}
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	//X10 CYCLE BUYING METHODS
	
	public void BuyX10CycleByCoins()
	{
		Debug.Log ("Buy X10 Cycle by Coins");
		// Price 7500000 coins, the highest, still below int.MaxValue, so the comparison and
		// subtraction stay in range.
		if (PlayerPrefs.GetInt ("TotalCoins") >= 7500000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 7500000);
			PlayerPrefs.SetInt ("X10CycleActive",1);
			BuyX10CycleWithCoins.gameObject.SetActive (false);
			BuyX10CycleWithPearls.gameObject.SetActive (false);
			UseButtonX10Cycle.gameObject.SetActive (true);
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	public void BuyX10CycleByPearls()
	{
		Debug.Log ("Buy X10 Cycle by Pearls");
		// Price 750 pearls.
		if (PlayerPrefs.GetInt ("TotalPearls") >= 750) {
			if(PlayerPrefs.GetInt ("TotalPearls") >= 750)
			{
				PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt("TotalPearls") - 750);
				PlayerPrefs.SetInt ("X10CycleActive",1);
				BuyX10CycleWithCoins.gameObject.SetActive (false);
				BuyX10CycleWithPearls.gameObject.SetActive (false);
				UseButtonX10Cycle.gameObject.SetActive (true);
			}
		} else {
			Debug.Log ("Insufficient Triggered");
			Insufficient.gameObject.SetActive(true);
			InsufficientFlag = true;
			FireRate = Time.time + 1;
		}
	}
	
	
	//CYCLE APPLY METHODS
	public void RedCycleUseButtonClick()
	{
		// Each use handler hides the other five models, then shows its own. The stored indexes are
		// 1 red, 2 purple, 3 green, 4 X6 and 5 X10. Ownership is not checked here; in this class,
		// the use button is activated only when the cycle's flag is 1.
		CycleDefaultObject.gameObject.SetActive (false);
		CyclePurpleObject.gameObject.SetActive (false);
		CycleGreenObject.gameObject.SetActive (false);
		CycleX6Object.gameObject.SetActive (false);
		CycleX10Object.gameObject.SetActive (false);
		CycleRedObject.gameObject.SetActive (true);
		PlayerPrefs.SetInt ("ActiveCycle",1);
	}
	
	public void PurpleCycleUseButtonClick()
	{
		// Index 2 marks purple as the active cycle.
		CycleDefaultObject.gameObject.SetActive (false);
		CycleRedObject.gameObject.SetActive (false);
		CycleGreenObject.gameObject.SetActive (false);
		CycleX6Object.gameObject.SetActive (false);
		CycleX10Object.gameObject.SetActive (false);
		CyclePurpleObject.gameObject.SetActive (true);
		PlayerPrefs.SetInt ("ActiveCycle",2);
	}
	
	public void GreenCycleUseButtonClick()
	{
		// Index 3 marks green as the active cycle.
		CycleDefaultObject.gameObject.SetActive (false);
		CycleRedObject.gameObject.SetActive (false);
		CyclePurpleObject.gameObject.SetActive (false);
		CycleX6Object.gameObject.SetActive (false);
		CycleX10Object.gameObject.SetActive (false);
		CycleGreenObject.gameObject.SetActive (true);
		PlayerPrefs.SetInt ("ActiveCycle",3);
	}
	
	public void X6CycleUseButtonClick()
	{
		// Index 4 marks X6 as the active cycle.
		CycleDefaultObject.gameObject.SetActive (false);
		CyclePurpleObject.gameObject.SetActive (false);
		CycleGreenObject.gameObject.SetActive (false);
		CycleRedObject.gameObject.SetActive (false);
		CycleX10Object.gameObject.SetActive (false);
		CycleX6Object.gameObject.SetActive (true);
		PlayerPrefs.SetInt ("ActiveCycle",4);
	}
	
	public void X10CycleUseButtonClick()
	{
		// Index 5 marks X10 as the active cycle.
		CycleDefaultObject.gameObject.SetActive (false);
		CyclePurpleObject.gameObject.SetActive (false);
		CycleGreenObject.gameObject.SetActive (false);
		CycleRedObject.gameObject.SetActive (false);
		CycleX6Object.gameObject.SetActive (false);
		CycleX10Object.gameObject.SetActive (true);
		PlayerPrefs.SetInt ("ActiveCycle",5);
	}
}
