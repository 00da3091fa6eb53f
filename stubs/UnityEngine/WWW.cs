// Stand-in for the Unity engine's WWW (not the engine itself): a real HTTP GET through HttpClient, run to its end here.
using System;
using System.Net.Http;

namespace UnityEngine
{
    public class WWW
    {
        static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public bool isDone { get; private set; }
        public string error { get; private set; }
        public string text { get; private set; }
        public float progress { get; private set; }

        public WWW(string url)
        {
            try
            {
                using (HttpResponseMessage answer = client.GetAsync(url).GetAwaiter().GetResult())
                {
                    text = answer.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (!answer.IsSuccessStatusCode) error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            progress = 1;
            isDone = true;
        }
    }
}
