using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys the coin pack from the store; its coins are added only when the store answers paid.
/// </summary>
public class Purchaser : MonoBehaviour {

	public static Purchaser instance;
	private const string coinPack = "coin_pack";
	private const int coinPackCoins = 1000;

	void Awake ()
	{
		instance = this;
	}

	public void BuyConsumable ()
	{
		Store.Purchase (coinPack, OnPurchase);
	}

	void OnPurchase (string productId, bool paid)
	{
		if(paid)
		{
			MainClass.instance.coinCount += coinPackCoins;
		}
		else
		{
			Debug.Log ("Purchase of " + productId + " not paid; coins unchanged");
		}
	}
}
