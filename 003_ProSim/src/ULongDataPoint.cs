/*
 * Mirrors one unsigned 64-bit simulator value through a ProSimSDK DataRef, adding 8 to
 * DataPoint.GetTotalSize; the getter refreshes a cache that the setter compares against.
 */
using ProSimSDK;
using System.Runtime.CompilerServices;

internal class ULongDataPoint : DataPoint {
    private ulong ulongValue;

    internal override int ValueTypeCode {
        get {
            return 8;
        }
    }

    internal ulong ULongValue {
        get {
            if (base.Reference != null) {
                if (base.Reference.value != null) {
                    // Needs a boxed ulong; a boxed long of the same value would throw
                    // InvalidCastException.
                    this.ulongValue = ((ulong)base.Reference.value);
                }
            }

            return this.ulongValue;
        }

        set {
            // Setting the current cached value, initially 0, sends nothing.
            if (value != this.ulongValue) {
                base.Reference.write((this.ulongValue = value));
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription dataRefDescription, ProSimConnect proSimConnection) {
        // A second call keeps the existing reference and does not subscribe again.
        if (this.isInitialized) {
            return;
        }

        this.Reference = new ProSimSDK.DataRef(this.Label, DefaultBufferSize, proSimConnection, false);
        this.Reference.onDataChange += new ProSimSDK.DataRef.onDataChangeDelegate(this.OnDataChanged);
        this.Reference.connect();
        this.isInitialized = true;
    }
}
