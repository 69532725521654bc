using System;
using System.IO;
using System.Net;
using System.Text;

namespace DRATEREX.Business
{
    public class UrlRequest
    {
        /// <summary>
        /// 获取网页
        /// </summary>
        /// <param name="url"></param>
        /// <param name="encoding">默认utf-8</param>
        /// <returns></returns>
        public static string GetWebRequest(string url, string encoding = "utf-8")
        {
            try
            {
                Uri uri = new Uri(url);
                WebRequest request = WebRequest.Create(uri);
                // An HTTP error status throws a WebException here, which becomes the empty result.
                // The using block closes the response and its stream also when reading throws.
                using (WebResponse response = request.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    // An unknown encoding name throws and also yields an empty string.
                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding(encoding));
                    string content = reader.ReadToEnd();
                    reader.Close();
                    stream.Close();
                    response.Close();
                    return content;
                }
            }
            catch (Exception)
            {
                // Failure and an empty page both return an empty string.
                return "";
            }
        }
    }
}
