// Stand-in for the Facebook Audience Network ad SDK (AudienceNetwork): an ad loads on a later frame; Show prints a line, reports the impression and closes the ad on the next frame.
using System;
using UnityEngine;
using ServiceStandIns;

namespace AudienceNetwork
{
    public enum AdSize
    {
        BANNER_HEIGHT_50
    }

    public enum AdPosition
    {
        TOP
    }

    public class AdView
    {
        public Action AdViewDidLoad;
        public Action<string> AdViewDidFailWithError;
        public Action AdViewWillLogImpression;
        public Action AdViewDidClick;

        private bool m_Disposed;

        /// <summary>
        /// The placement id and size are ignored here. The SDK uses them to choose the ad it loads.
        /// </summary>
        public AdView(string placementId, AdSize size)
        {
        }

        public void Register(GameObject gameObject)
        {
        }

        /// <summary>
        /// A load always succeeds here, and AdViewDidFailWithError is never called. The Audience
        /// Network SDK calls it when a load fails.
        /// </summary>
        public void LoadAd()
        {
            ServiceRunner.NextFrame(() =>
            {
                if (!m_Disposed && AdViewDidLoad != null)
                {
                    AdViewDidLoad();
                }
            });
        }

        public bool Show(AdPosition position)
        {
            Console.WriteLine("[Ads] show banner");
            if (AdViewWillLogImpression != null)
            {
                AdViewWillLogImpression();
            }
            return true;
        }

        public void Dispose()
        {
            m_Disposed = true;
        }

        public static explicit operator bool(AdView adView)
        {
            return adView != null && !adView.m_Disposed;
        }
    }

    public class InterstitialAd
    {
        public Action InterstitialAdDidLoad;
        public Action<string> InterstitialAdDidFailWithError;
        public Action InterstitialAdWillLogImpression;
        public Action InterstitialAdDidClick;
        public Action InterstitialAdDidClose;
        public Action interstitialAdActivityDestroyed;

        private readonly FullScreenAd m_Ad = new FullScreenAd();

        public InterstitialAd(string placementId)
        {
        }

        public void Register(GameObject gameObject)
        {
        }

        public void LoadAd()
        {
            m_Ad.Load(() => InterstitialAdDidLoad);
        }

        public bool Show()
        {
            return m_Ad.Show("interstitial (Audience Network)", InterstitialAdWillLogImpression, () => InterstitialAdDidClose);
        }

        public void Dispose()
        {
            m_Ad.m_Disposed = true;
        }
    }

    public class RewardedVideoAd
    {
        public Action RewardedVideoAdDidLoad;
        public Action<string> RewardedVideoAdDidFailWithError;
        public Action RewardedVideoAdDidClose;
        public Action rewardedVideoAdActivityDestroyed;
        public Action RewardedVideoAdWillLogImpression;
        public Action RewardedVideoAdDidClick;

        private readonly FullScreenAd m_Ad = new FullScreenAd();

        public RewardedVideoAd(string placementId)
        {
        }

        public void Register(GameObject gameObject)
        {
        }

        public void LoadAd()
        {
            m_Ad.Load(() => RewardedVideoAdDidLoad);
        }

        // Watched to the end.
        public bool Show()
        {
            return m_Ad.Show("rewarded video", RewardedVideoAdWillLogImpression, () => RewardedVideoAdDidClose);
        }

        public void Dispose()
        {
            m_Ad.m_Disposed = true;
        }
    }

    /// <summary>
    /// The load and show of a full-screen ad; the callbacks are read when they are due.
    /// </summary>
    internal class FullScreenAd
    {
        private bool m_Loaded;
        internal bool m_Disposed;

        internal void Load(Func<Action> didLoad)
        {
            ServiceRunner.NextFrame(() =>
            {
                if (!m_Disposed)
                {
                    m_Loaded = true;
                    Action callback = didLoad();
                    if (callback != null)
                    {
                        callback();
                    }
                }
            });
        }

        internal bool Show(string what, Action willLogImpression, Func<Action> didClose)
        {
            if (!m_Loaded || m_Disposed)
            {
                return false;
            }
            m_Loaded = false;
            Console.WriteLine("[Ads] show " + what);
            if (willLogImpression != null)
            {
                willLogImpression();
            }
            // The close comes on the next frame: the game stores its after-ad callback only after Show returns.
            ServiceRunner.NextFrame(() =>
            {
                Action callback = didClose();
                if (!m_Disposed && callback != null)
                {
                    callback();
                }
            });
            return true;
        }
    }
}
