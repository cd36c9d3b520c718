using ProSimSDK;

// Proxy holder (missing class of the project): binds a data point to a listed data ref.
internal static class DataRefWriter
{
    internal static void InitializeDataPoint(DataPoint point, DataRefDescription description, ProSimConnect connection) => point.Initialize(description, connection);
}
