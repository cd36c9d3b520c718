using ProSimSDK;

// Proxy holder (missing class of the project): a model's type and a data point's data ref.
internal static class DataRefAccessor
{
    internal static object GetObjectType(object instance) => instance.GetType();

    internal static DataRef GetDataRef(DataPoint point) => point.Reference;
}
