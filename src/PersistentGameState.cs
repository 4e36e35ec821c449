/*
 * Serializable counters for launches, games played and top score, plus six purchase flags.
 */
using System;

[Serializable]
public class PersistentGameState
{
    public int launchCount = 0;
    public int gamesPlayed = 0;
    public int topScore = 0;
    public bool[] boughtItems = new bool[6];
}
