using System;
using System.Globalization;
using DG.Tweening;
using Protocols;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers shared by the panels: colours, layout, time, and the coin animation.
/// </summary>
public static class Utility
{
    /// <summary>
    /// How many coin icons fly at most, whatever the coin count.
    /// </summary>
    private const int MaxCoinIcons = 5;

    public static Color UIColor(Palette c)
    {
        return StringToColor(Hex(c));
    }

    /// <summary>
    /// Wraps the text in a rich-text colour tag, e.g. &lt;color=#999999&gt;text&lt;/color&gt;.
    /// </summary>
    public static string ColorText(Palette c, string text)
    {
        return "<color=" + Hex(c) + ">" + text + "</color>";
    }

    private static string Hex(Palette c)
    {
        switch (c)
        {
            case Palette.White:
                return "#FFFFFF";
            case Palette.Black:
                return "#000000";
            case Palette.Gray:
                return "#999999";
            case Palette.Lightblue:
                return "#8FD3FF";
            case Palette.LevelBg_Yellow:
                return "#FFC940";
            case Palette.LevelPlayBg_Blue:
                return "#3D8FE0";
            case Palette.Yellow_Text:
                return "#FFD21F";
            case Palette.Yellow_Common:
                return "#FFB300";
            default:
                // DarkRad_Battle
                return "#B3261E";
        }
    }

    /// <summary>
    /// Parses "#RRGGBB" (opaque).
    /// </summary>
    public static Color StringToColor(string hex)
    {
        string digits = hex.Trim().Substring(1);
        float r = int.Parse(digits.Substring(0, 2), NumberStyles.HexNumber);
        float g = int.Parse(digits.Substring(2, 2), NumberStyles.HexNumber);
        float b = int.Parse(digits.Substring(4, 2), NumberStyles.HexNumber);
        return new Color(r / 255f, g / 255f, b / 255f, 1f);
    }

    public static void SetRectTransformSize(RectTransform rt, Vector2 size)
    {
        rt.sizeDelta = size;
    }

    /// <summary>
    /// Notch adjustment: grows the area's height by delta (negative shrinks it).
    /// </summary>
    public static void SetAutoAreaSize(Transform t, float delta)
    {
        RectTransform rt = (RectTransform)t;
        rt.sizeDelta = new Vector2(rt.sizeDelta.x, rt.sizeDelta.y + delta);
    }

    /// <summary>
    /// The first T on the object or one of its parents, else null.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        Transform t = go.transform;
        while (t != null)
        {
            T found = t.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
            t = t.parent;
        }
        return null;
    }

    /// <summary>
    /// A screen point (such as Input.mousePosition) as a world position on the UI canvas: the
    /// canvas covers the screen with its centre at the screen centre, one unit per pixel.
    /// </summary>
    public static Vector3 ScreenToUIWorldPoint(Vector3 screenPos)
    {
        Vector3 centre = GameObject.Find("Canvas").transform.position;
        return new Vector3(centre.x + screenPos.x - Screen.width / 2f, centre.y + screenPos.y - Screen.height / 2f, centre.z);
    }

    /// <summary>
    /// Flies a few coin icons from one point to the other over the Canvas; when the last one lands
    /// the coins are added to the stored profile, then onComplete runs. With isProduceTargetCoin a
    /// coin icon also marks the target until they land.
    /// </summary>
    public static void PlayCoinAnim(int count, Vector3 from, Vector3 to, Action onComplete, bool isProduceTargetCoin)
    {
        Transform canvas = GameObject.Find("Canvas").transform;
        GameObject targetCoin = isProduceTargetCoin ? NewCoin(canvas, to) : null;
        int icons = Math.Max(1, Math.Min(count, MaxCoinIcons));
        int landed = 0;
        for (int i = 0; i < icons; i++)
        {
            GameObject coin = NewCoin(canvas, from);
            // Staggered durations, so the coins arrive one after another.
            coin.transform.DOMove(to, 0.5f + 0.1f * i).OnComplete(() =>
            {
                UnityEngine.Object.Destroy(coin);
                landed++;
                if (landed < icons)
                {
                    return;
                }
                if (targetCoin != null)
                {
                    UnityEngine.Object.Destroy(targetCoin);
                }
                PlayerInfo info = PlayerManager.GetPlayerInfo();
                info.gold += count;
                PlayerManager.SavePlayerInfo(info);
                if (onComplete != null)
                {
                    onComplete();
                }
            });
        }
    }

    private static GameObject NewCoin(Transform canvas, Vector3 position)
    {
        GameObject coin = new GameObject("Coin");
        coin.AddComponent<Image>();
        coin.transform.SetParent(canvas, false);
        coin.transform.position = position;
        return coin;
    }

    /// <summary>
    /// A countdown as text: "mm:ss", with "h:" in front from one hour on (the game always shows
    /// minutes and seconds). The seconds are rounded up, so 125.3 gives "02:06" and the label never
    /// shows 00:00 while time remains.
    /// </summary>
    public static string GetTimeStr(float seconds, bool showMinutes, bool showSeconds)
    {
        int total = (int)Math.Ceiling(seconds);
        int hours = total / 3600;
        string text = hours > 0 ? hours + ":" : string.Empty;
        return text + (total / 60 % 60).ToString("00") + ":" + (total % 60).ToString("00");
    }

    /// <summary>
    /// Splits a shop price such as "C4.99" into its currency kind ("C") and amount ("4.99").
    /// </summary>
    public static string[] GetMoney(string price)
    {
        return new string[] { price.Substring(0, 1), price.Substring(1) };
    }

    /// <summary>
    /// Unix time in seconds.
    /// </summary>
    public static long Timestamp(DateTime t)
    {
        return new DateTimeOffset(t).ToUnixTimeSeconds();
    }

    /// <summary>
    /// The local time of a Unix time in seconds.
    /// </summary>
    public static DateTime StampToDateTime(long stamp)
    {
        return DateTimeOffset.FromUnixTimeSeconds(stamp).LocalDateTime;
    }
}
