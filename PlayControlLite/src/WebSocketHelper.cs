namespace PlayControlLite {
    using System;

    using Android.Runtime;
    using Android.Util;

    using AndroidAsync.Http;

    /// <summary>
    /// One websocket to a speaker, opened with the API key header. The constructor waits until the
    /// socket is open, so send works right after it. Every text that arrives is logged.
    /// </summary>
    class WebSocketHelper : WebSocketHelperInterface
    {
        private static string TAG = "WebSocketHelper";
        private IWebSocket webSocket;

        public WebSocketHelper(string address, string groupId, string householdId, string playerId) : this(address, householdId)
        {
        }

        public WebSocketHelper(string address, string householdId)
        {
            try
            {
                AsyncHttpRequest request = new AsyncHttpRequest(new Java.Net.URI(address), "GET");
                request.AddHeader("X-Api-Key", PlaySpeaker.APIKEY);
                webSocket = AsyncHttpClient.DefaultInstance.Websocket(request, null, null).Get().JavaCast<IWebSocket>();
                webSocket.SetStringCallback(new StringCallback());
                Log.Info(TAG, "connected to " + address);
            }
            catch (Exception e)
            {
                // The socket stays null: isConnected is false and send does nothing.
                Log.Error(TAG, address + ": " + e.Message);
            }
        }

        public void send(string message)
        {
            webSocket?.Send(message);
        }

        public void disconnect()
        {
            webSocket?.Close();
        }

        public bool isConnected()
        {
            return webSocket != null && webSocket.IsOpen;
        }

        private class StringCallback : Java.Lang.Object, IWebSocketStringCallback
        {
            public void OnStringAvailable(string s)
            {
                Log.Info(TAG, s);
            }
        }
    }
}
