using ProSimSDK;

// Proxy holder (missing class of the project): a data ref's state.
internal static class StateReader
{
    internal static DataRefStateEnum GetState(DataRef dataRef) => dataRef.State;
}
