// Stand-in for the Umeng analytics SDK (Umeng.Analytics, Umeng.GA): prints what would be sent.
using System;

namespace Umeng
{
    public class Analytics
    {
        protected static void Send(string what)
        {
            Console.WriteLine("[Umeng] " + what);
        }

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            Send("start appKey=" + appKey + " channel=" + channelId);
        }

        /// <summary>
        /// Does nothing here; the SDK uses this to turn its own log output on or off.
        /// </summary>
        public static void SetLogEnabled(bool value)
        {
        }

        public static void SetLogEncryptEnabled(bool value)
        {
        }

        public static void Event(string eventId)
        {
            Send("event " + eventId);
        }

        public static void onPause()
        {
            Send("pause");
        }

        public static void onResume()
        {
            Send("resume");
        }

        public static void onKillProcess()
        {
            Send("kill process");
        }
    }

    public class GA : Analytics
    {
        public enum PaySource
        {
            GooglePlay
        }

        public enum BonusSource
        {
        }

        public static void Pay(double cash, PaySource source, double coin)
        {
            Send("pay cash=" + cash + " source=" + source + " coin=" + coin);
        }

        public static void Pay(double cash, PaySource source, string item, int amount, double price)
        {
            Send("pay cash=" + cash + " source=" + source + " item=" + item + " amount=" + amount + " price=" + price);
        }

        public static void ProfileSignIn(string userId)
        {
            Send("profile sign in " + userId);
        }

        public static void ProfileSignOff()
        {
            Send("profile sign off");
        }

        public static void SetUserLevel(int level)
        {
            Send("user level " + level);
        }

        public static void Bonus(string item, int amount, double price, BonusSource source)
        {
            Send("bonus item=" + item + " amount=" + amount + " price=" + price + " source=" + source);
        }

        public static void Bonus(double coin, BonusSource source)
        {
            Send("bonus coin=" + coin + " source=" + source);
        }

        public static void StartLevel(string level)
        {
            Send("start level " + level);
        }

        public static void FinishLevel(string level)
        {
            Send("finish level " + level);
        }

        public static void FailLevel(string level)
        {
            Send("fail level " + level);
        }
    }
}
