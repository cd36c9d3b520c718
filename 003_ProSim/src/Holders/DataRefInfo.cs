using ProSimSDK;

// Proxy holder (missing class of the project): the names that ProSimDataRefClient compares.
internal static class DataRefInfo
{
    internal static string zy(DataRefDescription description) => description.Name;

    internal static string zz(DataPoint point) => point.Label;
}
