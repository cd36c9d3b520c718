using ProSimSDK;

// Proxy holder (missing class of the project): the names that ProSimDataRefClient compares.
internal static class DataRefInfo
{
    internal static string GetDescriptionName(DataRefDescription description) => description.Name;

    internal static string GetLabel(DataPoint point) => point.Label;
}
