using LookupTable;
using System;
using System.Collections;
using System.IO;
using UnityEngine;

partial class PromotionManager
{
    /// <summary>
    /// Loads the promotion list: the local copy at localPromotionPath when it exists, else the list
    /// shipped with the game (the TextAsset named by wwwPromotionPath), which is then kept as the local
    /// copy and marks the promotions as new. Every valid app becomes a GameIntro in adList, with its
    /// texts in the given language and its video only while IsVideoValid holds.
    /// </summary>
    static IEnumerator LoadPromotionList(string localPromotionPath, string wwwPromotionPath, string language)
    {
        if (File.Exists(localPromotionPath))
        {
            promotionInfo = PromotionInfo.Load(localPromotionPath);
        }
        else
        {
            TextAsset shipped = Resources.Load(wwwPromotionPath) as TextAsset;
            if (shipped != null)
            {
                promotionInfo = PromotionInfo.FromJson(shipped.text);
                if (promotionInfo != null && promotionInfo.apps != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(localPromotionPath));
                    promotionInfo.Save(localPromotionPath);
                    PlayerPrefs.SetInt(StringTable.GetString(54932), 1);
                }
            }
        }
        yield return null;

        if (promotionInfo == null || promotionInfo.apps == null)
        {
            yield break;
        }
        foreach (PromotionApp app in promotionInfo.apps)
        {
            if (!app.IsValid())
            {
                continue;
            }
            GameIntro intro = new GameIntro();
            intro.id = app.id;
            intro.name = app.GetName(language);
            intro.brief = app.GetBrief(language);
            intro.icon = Resources.Load(app.icon) as Texture;
            intro.video = app.IsVideoValid() ? app.video : null;
            intro.adInterval = app.adInterval;
            // ShowAdPanel stores the last showing with DateTime.ToString; none yet means due now.
            DateTime lastTime;
            intro.adLastTime = DateTime.TryParse(PlayerPrefs.GetString(app.id + StringTable.GetString(54968)), out lastTime) ? lastTime : DateTime.MinValue;
            intro.raw = app;
            adList[app.id] = intro;
        }
    }
}
