using System;

// Proxy holder (missing class of the project): a model's type, for TypeLookup.
internal static class DataRefValues
{
    internal static readonly Func<object, object> GetObjectType = instance => instance.GetType();
}
