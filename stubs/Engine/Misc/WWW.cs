// Stand-in for UnityEngine.WWW and WWWForm (Unity engine): a WWW makes its request at once on a background task (real HTTP through System.Net.Http, file:// reads a local file), is waited on in a coroutine until isDone, and answers text, bytes, error, responseHeaders and texture as Unity does; a WWWForm builds Unity's url-encoded or multipart body and headers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Fetch runs on a thread-pool task started by the constructor and fills in the bytes, status,
    /// headers and error fields. Its finally block sets the volatile m_Done flag last, and error,
    /// responseHeaders and the data getters read those fields only once that flag is set, or once
    /// WaitIfPossible has waited for it. Transfer failures are stored in m_Error as Unity-style
    /// messages, and the error getter turns a status of 400 or more into the code followed by the
    /// reason. A WWWForm supplies its body and Content-Type header to the constructor, which then
    /// sends a POST; without a form the request is a GET.
    /// </summary>
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient s_Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        private readonly string m_Url;
        private readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        private readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private volatile bool m_Done;
        private byte[] m_Bytes = new byte[0];
        private string m_Error;     // the transfer itself failed
        private int m_Status;
        private string m_Reason;
        private Encoding m_Encoding = Encoding.UTF8;
        private long m_Received, m_Expected = -1;

        public WWW(string url) : this(url, (WWWForm)null) { }

        public WWW(string url, WWWForm form)
        {
            m_Url = url;
            byte[] post = form == null ? null : form.data;
            Dictionary<string, string> headers = form == null ? null : form.headers;
            Task.Run(() => Fetch(post, headers));
        }

        private bool IsFile { get { return m_Url != null && m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase); } }

        private async Task Fetch(byte[] post, Dictionary<string, string> headers)
        {
            try
            {
                if (IsFile)
                {
                    string path = Uri.UnescapeDataString(m_Url.Substring("file://".Length));
                    if (File.Exists(path)) m_Bytes = File.ReadAllBytes(path);
                    else m_Error = "Cannot connect to destination host";
                    return;
                }
                Uri uri;
                if (!Uri.TryCreate(m_Url, UriKind.Absolute, out uri)) { m_Error = "Malformed URL"; return; }
                if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) { m_Error = "Unsupported Protocol"; return; }
                using (HttpRequestMessage req = new HttpRequestMessage(post != null ? HttpMethod.Post : HttpMethod.Get, uri))
                {
                    if (post != null) req.Content = new ByteArrayContent(post);
                    if (headers != null)
                        foreach (KeyValuePair<string, string> h in headers)
                            if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null) req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    using (HttpResponseMessage resp = await s_Client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, m_Cancel.Token))
                    {
                        m_Status = (int)resp.StatusCode;
                        m_Reason = resp.ReasonPhrase ?? Spaced(resp.StatusCode.ToString());
                        m_Headers["STATUS"] = "HTTP/" + resp.Version.ToString(2) + " " + m_Status + " " + m_Reason;
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) m_Headers[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) m_Headers[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                        string charset = resp.Content.Headers.ContentType == null ? null : resp.Content.Headers.ContentType.CharSet;
                        if (!string.IsNullOrEmpty(charset))
                            try { m_Encoding = Encoding.GetEncoding(charset.Trim('"')); } catch (ArgumentException) { }
                        m_Expected = resp.Content.Headers.ContentLength ?? -1;
                        using (Stream s = await resp.Content.ReadAsStreamAsync(m_Cancel.Token))
                        using (MemoryStream m = new MemoryStream())
                        {
                            byte[] buf = new byte[16384];
                            int n;
                            while ((n = await s.ReadAsync(buf, 0, buf.Length, m_Cancel.Token)) > 0)
                            {
                                m.Write(buf, 0, n);
                                Interlocked.Add(ref m_Received, n);
                            }
                            m_Bytes = m.ToArray();
                        }
                    }
                }
            }
            catch (OperationCanceledException) { m_Error = "Request aborted"; }
            catch (HttpRequestException e)
            {
                m_Error = e.HttpRequestError == HttpRequestError.NameResolutionError ? "Cannot resolve destination host"
                    : e.HttpRequestError == HttpRequestError.ConnectionError || e.HttpRequestError == HttpRequestError.SecureConnectionError ? "Cannot connect to destination host"
                    : "Failed to receive data";
            }
            catch (Exception) { m_Error = "Failed to receive data"; }
            finally { m_Done = true; }
        }

        // "NotFound" -> "Not Found", for responses that carry no reason phrase.
        private static string Spaced(string name)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in name) { if (char.IsUpper(c) && sb.Length > 0) sb.Append(' '); sb.Append(c); }
            return sb.ToString();
        }

        // A local file is waited for; a download still under way is an error, as in Unity.
        private bool WaitIfPossible()
        {
            if (m_Done) return true;
            if (IsFile) { while (!m_Done) Thread.Sleep(1); return true; }
            Debug.LogError("You are trying to load data from a www stream which has not completed the download yet.\nYou need to yield the download or wait until isDone returns true.");
            return false;
        }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Done; } }
        public override bool keepWaiting { get { return !m_Done; } }
        public float progress { get { return m_Done ? 1f : m_Expected > 0 ? (float)Interlocked.Read(ref m_Received) / m_Expected : 0f; } }

        public string error
        {
            get
            {
                if (!m_Done) return null;
                if (m_Error != null) return m_Error;
                return m_Status >= 400 ? m_Status + " " + m_Reason : null;
            }
        }

        public byte[] bytes { get { return WaitIfPossible() && m_Error == null ? m_Bytes : new byte[0]; } }
        public string text { get { return WaitIfPossible() && m_Error == null ? m_Encoding.GetString(m_Bytes) : ""; } }
        public Dictionary<string, string> responseHeaders { get { return m_Done ? m_Headers : new Dictionary<string, string>(); } }

        // A new texture on each call, from the downloaded image (Unity's question mark if it is none).
        public Texture2D texture
        {
            get
            {
                if (!WaitIfPossible() || m_Error != null) return null;
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(m_Bytes);
                return t;
            }
        }

        public void Dispose() { if (!m_Done) m_Cancel.Cancel(); }

        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        public static string EscapeURL(string s, Encoding e) { return s == null ? null : Encoding.ASCII.GetString(WWWTranscoder.UrlEncode(e.GetBytes(s), (byte)'+')); }
    }

    // Unity's url encoding: space as given, bytes outside printable ASCII and the reserved characters as %xx (lower case).
    internal static class WWWTranscoder
    {
        private static readonly string s_Forbidden = "@&;:<>=?\"'/\\!#%+$,{}|^[]`";

        internal static byte[] UrlEncode(byte[] input, byte space)
        {
            MemoryStream m = new MemoryStream(input.Length * 2);
            foreach (byte b in input)
            {
                if (b == 32) m.WriteByte(space);
                else if (b < 32 || b > 126 || s_Forbidden.IndexOf((char)b) >= 0)
                {
                    m.WriteByte((byte)'%');
                    m.WriteByte((byte)"0123456789abcdef"[b >> 4]);
                    m.WriteByte((byte)"0123456789abcdef"[b & 15]);
                }
                else m.WriteByte(b);
            }
            return m.ToArray();
        }
    }

    public sealed class WWWForm
    {
        private readonly List<string> m_Names = new List<string>(), m_FileNames = new List<string>(), m_Types = new List<string>();
        private readonly List<byte[]> m_Data = new List<byte[]>();
        private readonly byte[] m_Boundary = new byte[40];
        private bool m_ContainsFiles;

        public WWWForm()
        {
            for (int i = 0; i < 40; i++)
            {
                int c = Random.Range(48, 110);
                if (c > 57) c += 7;
                if (c > 90) c += 6;
                m_Boundary[i] = (byte)c;
            }
        }

        public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
        public void AddField(string fieldName, string value, Encoding e)
        {
            m_Names.Add(fieldName);
            m_FileNames.Add(null);
            m_Data.Add(e.GetBytes(value));
            m_Types.Add("text/plain; charset=\"" + e.WebName + "\"");
        }

        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, null, null); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_ContainsFiles = true;
            bool png = contents.Length > 8 && contents[0] == 0x89 && contents[1] == 0x50 && contents[2] == 0x4E && contents[3] == 0x47
                && contents[4] == 0x0D && contents[5] == 0x0A && contents[6] == 0x1A && contents[7] == 0x0A;
            m_Names.Add(fieldName);
            m_FileNames.Add(fileName ?? fieldName + (png ? ".png" : ".dat"));
            m_Data.Add(contents);
            m_Types.Add(mimeType ?? (png ? "image/png" : "application/octet-stream"));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_ContainsFiles ? "multipart/form-data; boundary=\"" + Encoding.ASCII.GetString(m_Boundary) + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream m = new MemoryStream();
                Action<string> put = s => { byte[] b = Encoding.UTF8.GetBytes(s); m.Write(b, 0, b.Length); };
                if (!m_ContainsFiles)
                {
                    for (int i = 0; i < m_Data.Count; i++)
                    {
                        if (i > 0) put("&");
                        byte[] name = WWWTranscoder.UrlEncode(Encoding.UTF8.GetBytes(m_Names[i]), (byte)'+'), value = WWWTranscoder.UrlEncode(m_Data[i], (byte)'+');
                        m.Write(name, 0, name.Length);
                        put("=");
                        m.Write(value, 0, value.Length);
                    }
                    return m.ToArray();
                }
                string boundary = Encoding.ASCII.GetString(m_Boundary);
                for (int i = 0; i < m_Data.Count; i++)
                {
                    put("\r\n--" + boundary + "\r\nContent-Type: " + m_Types[i] + "\r\nContent-disposition: form-data; name=\"" + HeaderWord(m_Names[i]) + "\"");
                    if (m_FileNames[i] != null) put("; filename=\"" + HeaderWord(m_FileNames[i]) + "\"");
                    put("\r\n\r\n");
                    m.Write(m_Data[i], 0, m_Data[i].Length);
                }
                put("\r\n--" + boundary + "--\r\n");
                return m.ToArray();
            }
        }

        // A name that is not 7-bit clean goes as an RFC 2047 quoted-printable word, as Unity writes it.
        private static string HeaderWord(string s)
        {
            bool clean = s.IndexOf("=?", StringComparison.Ordinal) < 0;
            foreach (char c in s) if (c < 32 || c > 126) clean = false;
            if (clean) return s;
            StringBuilder sb = new StringBuilder("=?utf-8?Q?");
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                if (b == 32) sb.Append('_');
                else if (b < 32 || b > 126 || "&;=?\"'%+_".IndexOf((char)b) >= 0) sb.Append('=').Append(b.ToString("X2"));
                else sb.Append((char)b);
            }
            return sb.Append("?=").ToString();
        }
    }
}
