namespace NortaLor
{
    /// <summary>
    /// The names are sent as the HTTP method through ToString(), for example "Get".
    /// </summary>
    public enum HttpMethods {
        /// <summary>
        /// Get still writes a request body, because Call always opens the request stream.
        /// </summary>
        Get,
        Post,
        Put,
        Delete
    }
}
