using System;
using System.Reflection;

// Proxy holder (missing class of the project): the kind and length setters that the two models'
// constructors call (bound to the bases' setters, which only subclasses may call by name).
internal static class EventRaiser
{
    internal static readonly Action<PacketDecoder, int> mo = Setter<PacketDecoder>(nameof(PacketDecoder.SequenceNumber));

    internal static readonly Action<PacketDecoder, int> mp = Setter<PacketDecoder>(nameof(PacketDecoder.SampleCount));

    internal static readonly Action<ReceiveStateBase, int> mq = Setter<ReceiveStateBase>(nameof(ReceiveStateBase.RecordCount));

    internal static readonly Action<ReceiveStateBase, int> mr = Setter<ReceiveStateBase>(nameof(ReceiveStateBase.RecordSize));

    private static Action<T, int> Setter<T>(string property) =>
        (Action<T, int>)Delegate.CreateDelegate(typeof(Action<T, int>), typeof(T).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).GetSetMethod(true));
}
