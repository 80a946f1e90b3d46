/*
 * Gives named enum values for four HTTP request methods.
 */
namespace NopSharp
{
    public enum HttpMethods
    {
        Get,
        Post,
        Put,
        Delete
    }
}
