// Stand-in for the members of ServiceStack.Interfaces that the model library uses (not served by NuGet here).
using System;

namespace ServiceStack
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path) : this(path, null) { }

        public RouteAttribute(string path, string verbs)
        {
            Path = path;
            Verbs = verbs;
        }

        public string Path { get; set; }
        public string Verbs { get; set; }
    }

    public interface IReturn { }

    public interface IReturn<T> : IReturn { }

    public interface IReturnVoid : IReturn { }

    /// <summary>
    /// Only Message exists here. ServiceStack's ResponseStatus also carries ErrorCode, StackTrace
    /// and Errors.
    /// </summary>
    public class ResponseStatus
    {
        public string Message { get; set; }
    }

    public abstract class QueryDb<T> : IReturn<QueryResponse<T>> { }

    public class QueryResponse<T> { }
}

namespace ServiceStack.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute { }
}
