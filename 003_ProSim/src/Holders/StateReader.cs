using ProSimSDK;

// Proxy holder (missing class of the project): a data ref's state.
internal static class StateReader
{
    internal static DataRefStateEnum aau(DataRef dataRef) => dataRef.State;
}
