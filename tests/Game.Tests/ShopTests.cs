using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    [Collection("Player")]
    public class ShopTests
    {
        const string Items = "Canvas/ShopPanel/BG/Scroll View/Viewport/ItemPrefab(Clone)";

        // A new user opens the shop from the main panel: named coin packs with their discounts off the first (base) pack, and
        // the remove-ad item; buying it is declined by the store, which shows the error and reports the failure to the server.
        // Off Android the restore button (here from the gaming panel's shop button) goes the same way.
        [Fact]
        public void AnUnpaidPurchaseAndRestoreAreDeclinedAndReported()
        {
            using (var s = new PlayerSession())
            {
                var output = s.Play(null, null, "wait 15", "click Canvas/MainPanel/Back/ButtonGameModes/BtnStore", "wait 1", "show",
                    "click " + Items, "wait 1", "show", "click Canvas/ChoosePopup/BG/ButtonOK", "wait 3", "show");
                Assert.Contains(Items + "/Name \"Remove Ads\"", output);
                Assert.Contains(Items + "/Name \"100\"", output);
                Assert.Contains(Items + "/CoinNum/Text \"500\"", output);
                // 100 coins for 1.00 is the base; 500 for 4.00 is 80 % of its coin price, 1200 for 8.00 is 66.6 %.
                Assert.Contains(Items + "/CoinNum/Discount \"8/10 of the price\"", output);
                Assert.Contains(Items + "/CoinNum/Discount \"6.6/10 of the price\"", output);
                Assert.Contains("Canvas/ChoosePopup/Message/Text \"Remove ads for $2.00?\"", output);
                Assert.Contains("Canvas/ErrorPopup/Message/Text \"The payment was declined.\"", output);
                Assert.DoesNotContain("ButtonRestore", output);
                Assert.DoesNotContain("Receipt", File.ReadAllText(Path.Combine(s.Persistent, "PlayerPrefs.txt")));

                var restore = s.Play(null, "IPhonePlayer", "wait 15", "click Canvas/MainPanel/ButtonPlay", "wait 3",
                    "click Canvas/GamingPanel/62430/62666/62754", "wait 1", "click Canvas/ShopPanel/ButtonRestore", "wait 3", "show");
                Assert.Contains("Canvas/ErrorPopup/Message/Text \"The purchase was cancelled.\"", restore);
                string log;
                lock (s.ServerLog) log = s.ServerLog.ToString();
                Assert.Equal(2, log.Split('\n').Count(l => l.Contains("ReqSubmitOrder -> NoError")));
                Assert.Equal(2, log.Split('\n').Count(l => l.Contains("ReqValidateReceipt -> NoError")));
            }
        }

        // The store pays (set by the test's own call, so the game runs in this process): the server's gold comes back; an
        // unpaid-for receipt blocks a second order and is sent again when the shop opens; a receipt already paid gives the
        // expired-order popup; the remove-ad prompt after the first interstitial buys through the shop.
        [Fact]
        public void PaidPurchasesGetTheGoldFromTheServer()
        {
            using (var s = new PlayerSession())
            {
                Environment.SetEnvironmentVariable("GAME_SERVER_PORT", s.Port.ToString());
                Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
                var console = Console.Out;
                var printed = new StringWriter();
                Console.SetOut(TextWriter.Synchronized(printed));
                Exception failure = null;
                var main = new Thread(() =>
                {
                    try
                    {
                        Paid(printed);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        CodelessIAPStoreListener.PayForTests = false;
                        foreach (var name in new[] { "UNITY_INTERNET", "GAME_SERVER_PORT", "GAME_SERVER_HOST" })
                        {
                            Environment.SetEnvironmentVariable(name, null);
                        }
                    }
                });
                main.Start();
                main.Join();
                Console.SetOut(console);
                if (failure != null)
                {
                    throw new Exception(failure.Message + "\n" + printed, failure);
                }
            }
        }

        static void Paid(StringWriter printed)
        {
            EngineHost.Start(Program.BuildStartupScene);
            Assert.True(Until(() => printed.ToString().Contains("Network login success"), 30));
            Until(() => false, 2);
            CodelessIAPStoreListener.PayForTests = true;
            int gold = PlayerManager.GetPlayerInfo().gold;

            Click("Canvas/MainPanel/Back/ButtonGameModes/BtnStore");
            Buy(1);
            Assert.True(Until(() => PlayerManager.GetPlayerInfo().gold == gold + 100 && Prefs("Receipt") == string.Empty, 10));
            Assert.Contains("[Umeng] pay cash=1 source=GooglePlay coin=100", printed.ToString());

            // The link drops between the order and the store's answer: the receipt stays, and a new order is refused.
            Buy(2);
            Assert.True(Until(() => Prefs("OrderId") != string.Empty, 10));
            Environment.SetEnvironmentVariable("UNITY_INTERNET", "none");
            Assert.True(Until(() => Prefs("Receipt") != string.Empty, 2));
            string receipt = Prefs("Receipt"), order = Prefs("OrderId");
            Buy(1);
            Assert.Equal(StringManager.GetString("OrderUnfinished"), ErrorText());
            Click("Canvas/ErrorPopup/BG/ButtonOK");
            Environment.SetEnvironmentVariable("UNITY_INTERNET", null);
            Until(() => false, 1);
            Assert.Equal(gold + 100, PlayerManager.GetPlayerInfo().gold);
            Reopen();
            Assert.True(Until(() => PlayerManager.GetPlayerInfo().gold == gold + 600 && Prefs("Receipt") == string.Empty, 10));

            PlayerPrefs.SetString("Receipt", receipt);
            PlayerPrefs.SetString("OrderId", order);
            Reopen();
            Assert.True(Until(() => Prefs("Receipt") == string.Empty, 10));
            Assert.Equal(StringManager.GetString("OrderExpired"), ErrorText());
            Assert.Equal(gold + 600, PlayerManager.GetPlayerInfo().gold);
            Click("Canvas/ErrorPopup/BG/ButtonOK");
            Click("Canvas/ShopPanel/ButtonAdd");

            var info = PlayerManager.GetPlayerInfo();
            info.playTime = 20 * 60;
            PlayerManager.SavePlayerInfo(info);
            bool next = false;
            Assert.False(Active("Canvas/ChoosePopup"));
            PlayerManager.NextGame(() => next = true);
            Assert.True(Until(() => Active("Canvas/ChoosePopup"), 10));
            Assert.Equal(StringManager.GetString(LookupTable.StringTable.GetString(54264)),
                Find("Canvas/ChoosePopup/Message/Text").GetComponent<Text>().text);
            Click("Canvas/ChoosePopup/BG/ButtonOK");
            Assert.True(Until(() => PlayerManager.GetPlayerInfo().itemList.Any(i => i.id == "RemoveAd") && Prefs("Receipt") == string.Empty, 10));
            // IsAdRemoved looks for a hidden-string id, which the stand-in's number token never matches.
            Assert.False(PlayerManager.IsAdRemoved);
            Assert.Contains("item=RemoveAd", printed.ToString());
            Click("Canvas/ShopPanel/ButtonAdd");
            Assert.True(next);
        }

        static string Prefs(string key)
        {
            return PlayerPrefs.GetString(key);
        }

        static bool Until(Func<bool> done, float seconds)
        {
            for (int i = 0; i < seconds * 60 && !done(); i++)
            {
                EngineHost.Frame();
                Thread.Sleep(2);
            }
            return done();
        }

        static GameObject Find(string path)
        {
            int slash = path.IndexOf('/');
            var found = GameObject.Find(path.Substring(0, slash)).transform.Find(path.Substring(slash + 1));
            return found == null ? null : found.gameObject;
        }

        static bool Active(string path)
        {
            var go = Find(path);
            return go != null && go.activeInHierarchy;
        }

        static void Click(string path)
        {
            Click(Find(path));
        }

        static void Click(GameObject go)
        {
            Assert.True(go != null && go.activeInHierarchy);
            go.GetComponent<Button>().onClick.Invoke();
            EngineHost.Frame();
        }

        static string ErrorText()
        {
            Assert.True(Active("Canvas/ErrorPopup"));
            return Find("Canvas/ErrorPopup/Message/Text").GetComponent<Text>().text;
        }

        // Clicks shop item n and confirms the price popup.
        static void Buy(int n)
        {
            Click(Find(Items).transform.parent.GetChild(n).gameObject);
            Click("Canvas/ChoosePopup/BG/ButtonOK");
        }

        static void Reopen()
        {
            Click("Canvas/ShopPanel/ButtonAdd");
            Click("Canvas/MainPanel/Back/ButtonGameModes/BtnStore");
        }
    }
}
