/*
 * Counts collected coins and logs the new total on each call.
 */
using UnityEngine;

public class GameplayManager : MonoBehaviour
{
    public int CoinsCollected;

    public void CoinCollected()
    {
        CoinsCollected++;
        Debug.Log("Coins collected: " + CoinsCollected);
    }
}
