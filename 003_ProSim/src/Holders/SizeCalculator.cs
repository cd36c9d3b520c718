using System;

// Proxy holder (missing class of the project): the length term that the models' constructors read
// while they compute their length (still 0 then).
internal static class SizeCalculator
{
    internal static readonly Func<PacketDecoder, int> GetSampleCount = panel => panel.SampleCount;

    internal static readonly Func<ReceiveStateBase, int> GetRecordSize = record => record.RecordSize;
}
