using System.Collections.Generic;
using ProSimSDK;

// Proxy holder (missing class of the project): the data refs that the connection lists.
internal static class DataRefLister
{
    internal static List<DataRefDescription> GetDataRefDescriptions(ProSimConnect connection) => connection.getDataRefDescriptions();
}
