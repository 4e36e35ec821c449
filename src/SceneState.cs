/*
 * Scene phases with explicit values, from launch (0) to leaderboard (3).
 */
using UnityEngine;

public enum SceneState
{
    kLaunch = 0,
    kGamePlay = 1,
    kGameEnd = 2,
    kLeaderBoard = 3,

}
