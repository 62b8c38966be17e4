namespace PlayControlLite {

    /// <summary>
    /// A command for the speaker: its header and its body, which genJsonCommand writes together.
    /// </summary>
    public interface MessageInterface
    {
        CommandHeader getHeader();

        CommandBody getBody();
    }
}
