/*
 * Plain data for a store entry. The constructor creates itemCoreData, while skuMap stays null
 * until it is assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreItem {

	public PriceType priceType;
	public string price = string.Empty;
	public string currency_code = "N/A";
	public PersistableStoreItem itemCoreData;
	public Dictionary<string, string> skuMap;
	
	public StoreItem ()
	{
		itemCoreData = new PersistableStoreItem ();
	}
}
