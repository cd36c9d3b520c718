using System;
using System.Reflection;

// Proxy holder (missing class of the project): the kind and length setters that the two models'
// constructors call (bound to the bases' setters, which only subclasses may call by name).
internal static class EventRaiser
{
    internal static readonly Action<PacketDecoder, int> SetSequenceNumber = Setter<PacketDecoder>(nameof(PacketDecoder.SequenceNumber));

    internal static readonly Action<PacketDecoder, int> SetSampleCount = Setter<PacketDecoder>(nameof(PacketDecoder.SampleCount));

    internal static readonly Action<ReceiveStateBase, int> SetRecordCount = Setter<ReceiveStateBase>(nameof(ReceiveStateBase.RecordCount));

    internal static readonly Action<ReceiveStateBase, int> SetRecordSize = Setter<ReceiveStateBase>(nameof(ReceiveStateBase.RecordSize));

    private static Action<T, int> Setter<T>(string property) =>
        (Action<T, int>)Delegate.CreateDelegate(typeof(Action<T, int>), typeof(T).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).GetSetMethod(true));
}
