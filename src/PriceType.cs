/*
 * Three price categories for items: Normal, Premium and RealMoney.
 */
using UnityEngine;

public enum PriceType {
    Normal,
    Premium,
    RealMoney
}
