/*
 * Lists the request verbs; ApiClient sends each name as the method.
 */
namespace NortaLor
{
    public enum HttpMethods {
        Get,
        Post,
        Put,
        Delete
    }
}
