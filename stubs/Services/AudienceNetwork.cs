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

        public AdView(string placementId, AdSize size)
        {
        }

        public void Register(GameObject gameObject)
        {
        }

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

        private bool m_Loaded;
        private bool m_Disposed;

        public InterstitialAd(string placementId)
        {
        }

        public void Register(GameObject gameObject)
        {
        }

        public void LoadAd()
        {
            ServiceRunner.NextFrame(() =>
            {
                if (!m_Disposed)
                {
                    m_Loaded = true;
                    if (InterstitialAdDidLoad != null)
                    {
                        InterstitialAdDidLoad();
                    }
                }
            });
        }

        public bool Show()
        {
            if (!m_Loaded || m_Disposed)
            {
                return false;
            }
            m_Loaded = false;
            Console.WriteLine("[Ads] show interstitial (Audience Network)");
            if (InterstitialAdWillLogImpression != null)
            {
                InterstitialAdWillLogImpression();
            }
            // The close comes on the next frame: the game stores its after-ad callback only after Show returns.
            ServiceRunner.NextFrame(() =>
            {
                if (!m_Disposed && InterstitialAdDidClose != null)
                {
                    InterstitialAdDidClose();
                }
            });
            return true;
        }

        public void Dispose()
        {
            m_Disposed = true;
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

        private bool m_Loaded;
        private bool m_Disposed;

        public RewardedVideoAd(string placementId)
        {
        }

        public void Register(GameObject gameObject)
        {
        }

        public void LoadAd()
        {
            ServiceRunner.NextFrame(() =>
            {
                if (!m_Disposed)
                {
                    m_Loaded = true;
                    if (RewardedVideoAdDidLoad != null)
                    {
                        RewardedVideoAdDidLoad();
                    }
                }
            });
        }

        public bool Show()
        {
            if (!m_Loaded || m_Disposed)
            {
                return false;
            }
            m_Loaded = false;
            Console.WriteLine("[Ads] show rewarded video");
            if (RewardedVideoAdWillLogImpression != null)
            {
                RewardedVideoAdWillLogImpression();
            }
            // Watched to the end; the close comes on the next frame, after the game has stored its reward callback.
            ServiceRunner.NextFrame(() =>
            {
                if (!m_Disposed && RewardedVideoAdDidClose != null)
                {
                    RewardedVideoAdDidClose();
                }
            });
            return true;
        }

        public void Dispose()
        {
            m_Disposed = true;
        }
    }
}
