// Stand-in for the game engine (UnityEngine.Networking): UnityWebRequest GET; file:// URLs are read from disk, loopback http(s) URLs get a real GET, any other host fails at once with a network error and nothing is sent.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] m_Data;

        public byte[] data
        {
            get { return m_Data; }
        }

        public string text
        {
            get { return m_Data == null ? null : System.Text.Encoding.UTF8.GetString(m_Data); }
        }
    }

    /// <summary>
    /// Done on a later frame (a refused host: at once).
    /// </summary>
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal Task m_Task;
        internal int m_DoneFrame;

        public override bool isDone
        {
            get
            {
                if (m_isDone)
                {
                    return true;
                }
                if (Time.frameCount < m_DoneFrame || (m_Task != null && !m_Task.IsCompleted))
                {
                    return false;
                }
                m_isDone = true;
                return true;
            }
        }
    }

    public class UnityWebRequest
    {
        private readonly string m_Url;
        private readonly DownloadHandler m_DownloadHandler = new DownloadHandler();
        private UnityWebRequestAsyncOperation m_Operation;
        private bool m_NetworkError;
        private long m_ResponseCode;

        private UnityWebRequest(string url)
        {
            m_Url = url;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        /// <summary>
        /// Seconds; 0 means no limit.
        /// </summary>
        public int timeout { get; set; }

        public DownloadHandler downloadHandler
        {
            get { return m_DownloadHandler; }
        }

        public bool isNetworkError
        {
            get { return IsDone && m_NetworkError; }
        }

        public bool isHttpError
        {
            get { return IsDone && !m_NetworkError && m_ResponseCode >= 400; }
        }

        private bool IsDone
        {
            get { return m_Operation != null && m_Operation.isDone; }
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // A second call returns the first operation; Unity throws instead, as a request can be
            // sent only once.
            if (m_Operation != null)
            {
                return m_Operation;
            }
            m_Operation = new UnityWebRequestAsyncOperation();
            m_Operation.m_DoneFrame = Time.frameCount + 1;
            Uri uri;
            if (!Uri.TryCreate(m_Url, UriKind.Absolute, out uri))
            {
                Fail();
                return m_Operation;
            }
            if (uri.IsFile)
            {
                try
                {
                    m_DownloadHandler.m_Data = File.ReadAllBytes(uri.LocalPath);
                    m_ResponseCode = 200;
                }
                catch (Exception)
                {
                    m_NetworkError = true;
                }
                return m_Operation;
            }
            if ((uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) || !IsLoopback(uri))
            {
                Fail();
                return m_Operation;
            }
            m_Operation.m_Task = Fetch(uri);
            return m_Operation;
        }

        private void Fail()
        {
            m_NetworkError = true;
            m_Operation.m_isDone = true;
        }

        private static bool IsLoopback(Uri uri)
        {
            if (string.Equals(uri.Host, "localhost", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            IPAddress address;
            return IPAddress.TryParse(uri.Host, out address) && IPAddress.IsLoopback(address);
        }

        private async Task Fetch(Uri uri)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    if (timeout > 0)
                    {
                        client.Timeout = TimeSpan.FromSeconds(timeout);
                    }
                    using (HttpResponseMessage response = await client.GetAsync(uri).ConfigureAwait(false))
                    {
                        m_ResponseCode = (long)response.StatusCode;
                        m_DownloadHandler.m_Data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    }
                }
            }
            catch (Exception)
            {
                m_NetworkError = true;
            }
        }
    }
}
