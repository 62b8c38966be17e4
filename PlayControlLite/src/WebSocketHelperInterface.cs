namespace PlayControlLite {

    /// <summary>
    /// The websocket session PlaySpeaker sends its commands through.
    /// </summary>
    interface WebSocketHelperInterface
    {
        void send(string message);

        void disconnect();

        bool isConnected();
    }
}
