/*
 * Holds one promoted app's display data, ad timing and the PromotionApp record it came from.
 */
using UnityEngine;
using System;
using Protocols;

public class GameIntro {
    public string id;
    public string appstoreid;
    public string name;
    public string brief;
    public Texture icon;
    public string video;
    public float adInterval;
    public DateTime adLastTime;
    public PromotionApp raw;
}
