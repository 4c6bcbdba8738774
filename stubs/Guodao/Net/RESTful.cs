// Stand-in for the maker's "Guodao" helper library: HTTP calls.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace Guodao.Net
{
    public class RESTful
    {
        /// <summary>
        /// Posts the fields as a form and returns the response text. The flag is taken as given;
        /// the fields always go as a form.
        /// </summary>
        public static string Post(string url, bool form, Dictionary<string, string> fields)
        {
            var values = new NameValueCollection();
            foreach (var kv in fields)
            {
                values.Add(kv.Key, kv.Value);
            }
            using (var client = new WebClient())
            {
                return Encoding.UTF8.GetString(client.UploadValues(url, "POST", values));
            }
        }
    }
}
