/*
 * Product keys for store items; remove_ads is the only member.
 */
using UnityEngine;

public enum ItemCategory
{
    remove_ads
}
