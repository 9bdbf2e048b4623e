/*
 * Runs an in-game shop that trades pearls for coins or RedBulls, and coins for shields, head
 * starts, score boosters and random gift boxes. Every balance lives in a PlayerPrefs integer key.
 * Each public Buy method checks a balance, moves amounts between keys and may set mission flags.
 * Feedback goes through one shared timer: a method shows Message and moves FireRate into the
 * future. Once that time has passed, Update hides Message and giftframe and restores the red
 * "Insufficient" text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsPurchaseScript : MonoBehaviour
{
	/// <summary>
	/// Shared feedback label. Whenever the timer has run out, Update resets it to red
	/// "Insufficient", so failure branches only need to show it.
	/// </summary>
	public Text Message;
	/// <summary>
	/// Frame around a gift box result. Only the gift box branches show it, and Update hides it
	/// together with Message.
	/// </summary>
	public GameObject giftframe;
	bool DisplayMessage;
	/// <summary>
	/// Receives one of the sprites below to picture what a gift box awarded.
	/// </summary>
	public Image resultimage;
	/// <summary>
	/// Time, in Time.time seconds, until which Message stays visible. A Buy method pushes it 1 or 3
	/// seconds ahead to show a result for that long.
	/// </summary>
	public float FireRate;

	public Sprite coin;
	public Sprite shield;
	public Sprite pearl;
	public Sprite redbull;
	public Sprite scoreboosters;
	public Sprite megastarts;

	// Use this for initialization
	void Start ()
	{
		// Starting at the current time means the timer has already run out, so as soon as time
		// moves on, Update hides the label and frame and sets the default red text.
		FireRate = Time.time;
	}

	// Update is called once per frame
	void Update ()
	{
		// Message is shown while the deadline lies ahead. On a frame where Time.time equals
		// FireRate exactly, neither branch runs and nothing changes.
		if (FireRate > Time.time) {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
		} 
		// Past the deadline this runs every frame, hiding both objects and resetting text and
		// colour, so a green or gift text only lasts until FireRate.
		if (Time.time > FireRate) {
			Message.gameObject.SetActive (false);	
			giftframe.SetActive(false);
			Message.text = "Insufficient";
			Message.color = Color.red;
			DisplayMessage = false;

		}
	}

	public void Buy100000Coins ()
	{
		// Pearl-priced packs share this pattern: read the balance and, if it covers the price,
		// subtract the price and add the pack. For example, 30 pearls buying this pack leaves 20
		// and adds 100000 coins. Nothing is written when the balance is short.
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 10) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 10);
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 100000);
		} else {
			
			// Shows Message with whatever text it holds for one second, normally the red
			// "Insufficient" text put there by Update.
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy250000Coins ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 25) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 25);
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 250000);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy500000Coins ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 50) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 50);
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 500000);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy1300000Coins ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		// Same check-and-transfer steps as the smaller packs; only the price and amount differ,
		// here 100 pearls for 1300000 coins.
		if (TotalPearls >= 100) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 100);
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 1300000);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy3000000Coins ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 280) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 280);
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 3000000);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy7000000Coins ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 500) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 500);
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 7000000);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy5RedBulls ()
	{
		// RedBull packs cost one pearl per RedBull, for example 5 pearls for 5, and add to
		// TotalRedbulls.
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 5) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 5);
			PlayerPrefs.SetInt ("TotalRedbulls", PlayerPrefs.GetInt ("TotalRedbulls") + 5);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy12RedBulls ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 12) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 12);
			PlayerPrefs.SetInt ("TotalRedbulls", PlayerPrefs.GetInt ("TotalRedbulls") + 12);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy25RedBulls ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 25) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 25);
			PlayerPrefs.SetInt ("TotalRedbulls", PlayerPrefs.GetInt ("TotalRedbulls") + 25);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy65RedBulls ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 65) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 65);
			PlayerPrefs.SetInt ("TotalRedbulls", PlayerPrefs.GetInt ("TotalRedbulls") + 65);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy140RedBulls ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 140) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 140);
			PlayerPrefs.SetInt ("TotalRedbulls", PlayerPrefs.GetInt ("TotalRedbulls") + 140);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy300RedBulls ()
	{
		var TotalPearls = PlayerPrefs.GetInt ("TotalPearls");
		if (TotalPearls >= 300) {
			PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") - 300);
			PlayerPrefs.SetInt ("TotalRedbulls", PlayerPrefs.GetInt ("TotalRedbulls") + 300);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy1Shield ()
	{
		// Coin-priced items check TotalCoins instead of pearls.
		var TotalCoins = PlayerPrefs.GetInt ("TotalCoins");
		if (TotalCoins >= 1000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
			// TotalPurchasedShields counts purchases apart from TotalShields. When this write
			// makes it 1, on the first purchase, Mission10Task1 is flagged.
			PlayerPrefs.SetInt ("TotalPurchasedShields", PlayerPrefs.GetInt ("TotalPurchasedShields", 0) + 1);
			if (PlayerPrefs.GetInt ("TotalPurchasedShields", 0) == 1) {
				PlayerPrefs.SetInt ("Mission10Task1",1);
			}
			PlayerPrefs.SetInt ("TotalShields", PlayerPrefs.GetInt ("TotalShields") + 1);
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy1GiftBox ()
	{
		var TotalCoins = PlayerPrefs.GetInt ("TotalCoins");
		if (TotalCoins >= 2500) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 2500);
			// The purchase counter drives mission flags: purchases 1 to 5 each set a different
			// mission key. For example, the third purchase makes the count 3 and sets
			// Mission10Task2; later purchases set none.
			PlayerPrefs.SetInt ("TotalPurchasedGiftBoxes", PlayerPrefs.GetInt ("TotalPurchasedGiftBoxes", 0) + 1);
			if (PlayerPrefs.GetInt ("TotalPurchasedGiftBoxes", 0) == 1) {
				PlayerPrefs.SetInt ("Mission4Task3",1);
			}
			if (PlayerPrefs.GetInt ("TotalPurchasedGiftBoxes", 0) == 2) {
				PlayerPrefs.SetInt ("Mission6Task3",1);
			}
			if (PlayerPrefs.GetInt ("TotalPurchasedGiftBoxes", 0) == 3) {
				PlayerPrefs.SetInt ("Mission10Task2", 1);
			}
			if (PlayerPrefs.GetInt ("TotalPurchasedGiftBoxes", 0) == 4) {
				PlayerPrefs.SetInt ("Mission15Task3", 1);
			}
			if (PlayerPrefs.GetInt ("TotalPurchasedGiftBoxes", 0) == 5) {
				PlayerPrefs.SetInt ("Mission19Task1", 1);
			}
			// Unity's integer Random.Range excludes its upper bound, so the outcome is 1 to 6,
			// each branch equally likely, and coins falls in 2000 to 4999.
			var randomnumber = Random.Range (1, 7);
			var coins = Random.Range (2000, 5000);
			if (randomnumber == 1) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + coins);
				resultimage.sprite = coin;
				Message.gameObject.SetActive (true);	
				giftframe.SetActive(true);
				Message.text = coins + " Coins Awarded";
				DisplayMessage = true;
				// Gift results stay on screen for three seconds rather than one, keeping whatever
				// colour Message already had.
				FireRate = Time.time + 3;
			}
			 if (randomnumber == 2) {
				// Awards 1 to 3, upper bound excluded; pearls below use the same range.
				var redbulls = Random.Range (1, 4);
				PlayerPrefs.SetInt ("TotalRedbulls", PlayerPrefs.GetInt ("TotalRedbulls") + redbulls);
				resultimage.sprite = redbull;
				Message.gameObject.SetActive (true);	
				giftframe.SetActive(true);
				Message.text = redbulls + " RedBulls Awarded";
				DisplayMessage = true;
				FireRate = Time.time + 3;
			}
			 if (randomnumber == 3) {
				var pearls = Random.Range (1, 4);
				PlayerPrefs.SetInt ("TotalPearls", PlayerPrefs.GetInt ("TotalPearls") + pearls);
				resultimage.sprite = pearl;
				Message.gameObject.SetActive (true);	
				giftframe.SetActive(true);
				Message.text = pearls + " Pearls Awarded";
				DisplayMessage = true;
				FireRate = Time.time + 3;
			}
			if (randomnumber == 4) {
				// Score boosters, shields and head starts each award 1 to 7.
				var scores = Random.Range (1, 8);
				PlayerPrefs.SetInt ("ScoreBoost", PlayerPrefs.GetInt ("ScoreBoost") + scores);
				resultimage.sprite = scoreboosters;
				Message.gameObject.SetActive (true);	
				giftframe.SetActive(true);
				Message.text = scores+ " Score boosters Awarded";
				DisplayMessage = true;
				FireRate = Time.time + 3;
			}
			if (randomnumber == 5) {
				var shields = Random.Range(1,8);
				PlayerPrefs.SetInt("TotalShields",PlayerPrefs.GetInt("TotalShields")+shields);
				resultimage.sprite = shield;
				Message.gameObject.SetActive (true);
				Message.text = shields+" Shields Awarded";
				giftframe.SetActive(true);
				DisplayMessage = true;
				FireRate = Time.time + 3;
			}
			if (randomnumber == 6) {
				var headstarttokens = Random.Range(1,8);
				// HeadStart is the same key Buy1MegaStart adds to.
				PlayerPrefs.SetInt("HeadStart",PlayerPrefs.GetInt("HeadStart")+headstarttokens);
				Message.gameObject.SetActive (true);	
				resultimage.sprite = megastarts;
				Message.text = headstarttokens+" Mega head starts Awarded";
				giftframe.SetActive(true);
				DisplayMessage = true;
				FireRate = Time.time + 3;
			}
		} 
	}

	public void Buy1MegaStart ()
	{
		var TotalCoins = PlayerPrefs.GetInt ("TotalCoins");
		if (TotalCoins >= 1000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
			// The first and second purchases flag Mission9Task3 and Mission12Task2 respectively.
			PlayerPrefs.SetInt ("TotalPurchasedMegaHeadStarts", PlayerPrefs.GetInt ("TotalPurchasedMegaHeadStarts", 0) + 1);
			if (PlayerPrefs.GetInt ("TotalPurchasedMegaHeadStarts", 0) == 1) {
				PlayerPrefs.SetInt ("Mission9Task3",1);
			}
			if (PlayerPrefs.GetInt ("TotalPurchasedMegaHeadStarts", 0) == 2) {
				PlayerPrefs.SetInt ("Mission12Task2",1);
			}
			PlayerPrefs.SetInt ("HeadStart", PlayerPrefs.GetInt ("HeadStart") + 1);
			Message.gameObject.SetActive (true);
			Message.text = "1 MegaHeadStart Awarded";
			// Green marks success; Update turns it back to red after one second.
			Message.color = Color.green;
			DisplayMessage = true;
			FireRate = Time.time + 1;
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	public void Buy1ScoreBoster ()
	{
		var TotalCoins = PlayerPrefs.GetInt ("TotalCoins");
		if (TotalCoins >= 1000) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 1000);
			// ScoreBoost is also raised by gift box outcome 4. This purchase sets no mission flag.
			PlayerPrefs.SetInt ("ScoreBoost", PlayerPrefs.GetInt ("ScoreBoost") + 1);
			Message.gameObject.SetActive (true);	
			Message.text = "1 ScoreBooster Awarded";
			Message.color = Color.green;
			DisplayMessage = true;
			FireRate = Time.time + 1;
		} else {
			Message.gameObject.SetActive (true);
			DisplayMessage = true;
			FireRate = Time.time + 1;
		}
	}

	void OnGUI ()
	{
		if (DisplayMessage) {
		}
	}
}
