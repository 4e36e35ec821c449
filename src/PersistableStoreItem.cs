/*
 * Serializable store item with a name, description, image string and product key.
 */
using System;

[Serializable]
public class PersistableStoreItem
{
    public string itemName = string.Empty;
    public string itemDescription = string.Empty;
    public string itemImage = string.Empty;
    public ItemCategory productKey;
}
