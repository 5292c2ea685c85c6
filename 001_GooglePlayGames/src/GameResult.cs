/*
 * Carries two rank flags, global and daily, with no behaviour.
 */
using Protocols;
using UnityEngine;

public class GameResult
{
    public bool globalRank;

    public bool dailyRank;
}
