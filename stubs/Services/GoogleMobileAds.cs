// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): an interstitial loads on a later frame; Show prints a line, raises OnAdOpening and closes the ad on the next frame.
using System;
using ServiceStandIns;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable CS0067 // subscribed by the game, never raised here: a load never fails and no ad leaves the app
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        private bool m_Loaded;
        private bool m_Destroyed;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            ServiceRunner.NextFrame(() =>
            {
                if (!m_Destroyed)
                {
                    m_Loaded = true;
                    if (OnAdLoaded != null)
                    {
                        OnAdLoaded(this, EventArgs.Empty);
                    }
                }
            });
        }

        public bool IsLoaded()
        {
            return m_Loaded;
        }

        public void Show()
        {
            if (!m_Loaded || m_Destroyed)
            {
                return;
            }
            Console.WriteLine("[Ads] show interstitial (AdMob)");
            if (OnAdOpening != null)
            {
                OnAdOpening(this, EventArgs.Empty);
            }
            // Stays loaded while shown (the game reads IsLoaded() right after Show); the close comes on the next frame.
            ServiceRunner.NextFrame(() =>
            {
                m_Loaded = false;
                if (!m_Destroyed && OnAdClosed != null)
                {
                    OnAdClosed(this, EventArgs.Empty);
                }
            });
        }

        public void Destroy()
        {
            m_Destroyed = true;
            m_Loaded = false;
        }
    }
}
