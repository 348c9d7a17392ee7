/*
 * These tests check Http's GET and POST against a local HttpListener that answers one request with
 * fixed JSON. Each test checks two things: what reached the listener, and the parsed answer the
 * caller gets back. ServeOnce starts the listener on a port from FreePort and serves the request
 * on a background task. Each test calls Http, closes the listener, then awaits the captured
 * request. One test instead points GET at a port with no listener and expects null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ClassManagement.Tests
{
    /// <summary>
    /// Http is the part of the captcha and sign-in jobs that runs off Windows.
    /// </summary>
    public class HttpTests
    {
        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused loopback port, which is read
        /// back and then released for the caller to bind.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Serves one request with the given JSON answer and hands back what was asked. The caller
        /// closes the listener once the answer is read: closing it sooner can cut the answer off.
        /// </summary>
        private static (HttpListener listener, string url, Task<(string method, string contentType, string body)> request) ServeOnce(string answer)
        {
            // HttpListener prefixes must end in a slash, and this one accepts any path below
            // /api/, such as User/getVierificationCode.
            string url = "http://127.0.0.1:" + FreePort() + "/api/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // GetContext blocks until the first request arrives, so it runs on a pool thread and
            // leaves the test thread free to send that request.
            var request = Task.Run(() =>
            {
                var context = listener.GetContext();
                // The request body is read in full before the answer is written; for a GET it
                // comes back as an empty string.
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                // Setting the length lets the client know where the answer ends without waiting
                // for the connection to close.
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
                return (context.Request.HttpMethod, context.Request.ContentType, body);
            });
            return (listener, url, request);
        }

        [Fact]
        public async Task HttpGet_gives_the_uuid_and_image_of_the_captcha()
        {
            var (listener, url, request) = ServeOnce("{\"uuid\":\"4f2a\",\"img\":\"iVBORw0KGgo=\"}");

            // The result is a dictionary keyed by the JSON field names of the answer.
            var result = (IDictionary<string, object>)new Http.Http().HttpGet(url + "User/getVierificationCode", "");
            // The listener is closed only after HttpGet has returned, so the answer has already
            // been read, as ServeOnce requires.
            listener.Close();

            Assert.Equal("GET", (await request).method);
            Assert.Equal("4f2a", (string)result["uuid"]);
            // The img value must pass through as the same base64 text, so it decodes to the same
            // eight bytes the answer held.
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, Convert.FromBase64String((string)result["img"]));
        }

        [Fact]
        public void HttpGet_gives_null_when_no_server_answers()
        {
            // Nothing listens on the fresh port, so the connection is refused; HttpGet must give
            // null rather than throw.
            Assert.Null(new Http.Http().HttpGet("http://127.0.0.1:" + FreePort() + "/api/User/getVierificationCode", ""));
        }

        [Fact]
        public async Task HttpPost_sends_the_json_body_and_gives_the_answer_of_the_login()
        {
            var (listener, url, request) = ServeOnce("{\"status\":false,\"message\":\"验证码错误\"}");
            string body = "{\"userName\":\"li\",\"passWord\":\"pw\",\"verificationCode\":\"1234\",\"UUID\":\"4f2a\"}";

            var result = (IDictionary<string, object>)new Http.Http().HttpPost(url + "user/login", body);
            listener.Close();

            // The content type must match exactly, charset included, and the body must arrive
            // unchanged.
            Assert.Equal(("POST", "application/json;charset=UTF-8", body), await request);
            // A JSON false comes back as a boxed bool, which Assert.Equal compares by value.
            Assert.Equal(false, result["status"]);
            Assert.Equal("验证码错误", result["message"]);
        }
    }
}
