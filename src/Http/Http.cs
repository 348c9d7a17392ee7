/*
 * Sends JSON-typed HTTP requests and turns the response body into a dynamic object. Both methods
 * build a request with a ten-second timeout, and write the UTF-8 body only when data has
 * non-whitespace content. They then read the whole response as UTF-8 and deserialize it with
 * JavaScriptSerializer. HttpPost lets any network or parsing exception reach the caller, while
 * HttpGet catches every exception and returns null.
 */
using HandyControl.Controls;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace ClassManagement.Http
{
    public class Http
    {
        /// <summary>
        /// Post请求数据处理
        /// </summary>
        /// <param name="Url">地址</param>
        /// <param name="data">body</param>
        /// <returns></returns>
        public object HttpPost(string Url,String data)
        {
            //初始化请求数据
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            //声明请求模式
            request.Method = "POST";
            // Timeout is in milliseconds, so 10000 gives ten seconds for GetRequestStream and
            // GetResponse.
            request.Timeout = 10000;
            request.ContentType = "application/json;charset=UTF-8";

            if (!string.IsNullOrWhiteSpace(data))
            {
                byte[] requestBytes = Encoding.UTF8.GetBytes(data);
                int bytelen = requestBytes.Length;
                // ContentLength counts bytes, not characters: a two-character Chinese string
                // encodes to six UTF-8 bytes.
                request.ContentLength = bytelen;
                //发送请求
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(requestBytes, 0, bytelen);
                requestStream.Close();
            }

            //接受
            string RetString;
            using (var sr = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8))
            {
                RetString = sr.ReadToEnd();
            }
            //返回json数据
             
            JavaScriptSerializer json = new JavaScriptSerializer();

            // For a JSON object, Deserialize<dynamic> gives a dictionary keyed by property name,
            // and JSON arrays come back as object arrays.
            return json.Deserialize<dynamic>(RetString);
        }

        /// <summary>
        /// Get请求
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        /// 
        public object HttpGet(string Url, String data)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.ContentType = "application/json";
            request.Method = "GET";
            request.Timeout = 10000;

            try
            {
                if (!string.IsNullOrWhiteSpace(data))
                {
                    byte[] requestBytes = Encoding.UTF8.GetBytes(data);
                    int bytelen = requestBytes.Length;
                    request.ContentLength = bytelen;
                    //发送请求
                    Stream requestStream = request.GetRequestStream();
                    requestStream.Write(requestBytes, 0, bytelen);
                    requestStream.Close();
                }

                string retString = "";
                using (var _response = request.GetResponse().GetResponseStream())
                using (StreamReader sr = new StreamReader(_response, Encoding.UTF8))
                {
                    retString = sr.ReadToEnd();
                }
                //返回json数据
                JavaScriptSerializer json = new JavaScriptSerializer();

                return json.Deserialize<dynamic>(retString);


            }
            catch
            {
                // Timeouts, HTTP error statuses and invalid JSON all end here, so a null return
                // covers both a failure and a response body of null.
                return null;
            }
        }
    }
}
