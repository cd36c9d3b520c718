/*
 * Mirrors one double simulator value through a ProSimSDK DataRef, contributing 8 to
 * DataPoint.GetTotalSize; the getter refreshes a cached field and the setter pushes changes.
 */
using ProSimSDK;
using System.Runtime.CompilerServices;

internal class DoubleDataPoint : DataPoint {
    private double doubleValue;

    internal override int ValueTypeCode {
        get {
            return 8;
        }
    }

    internal double DoubleValue {
        get {
            if (base.Reference != null) {
                if (base.Reference.value != null) {
                    // Requires a boxed double; a boxed float or int would throw
                    // InvalidCastException on unboxing.
                    this.doubleValue = ((double)base.Reference.value);
                }
            }

            return this.doubleValue;
        }

        set {
            // Exact comparison: any difference, however small, is written, and since NaN never
            // equals itself, setting NaN always writes.
            if (value != this.doubleValue) {
                base.Reference.write((this.doubleValue = value));
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription dataRefDescription, ProSimConnect proSimConnection) {
        if (this.isInitialized) {
            return;
        }

        this.Reference = new ProSimSDK.DataRef(this.Label, DefaultBufferSize, proSimConnection, false);
        this.Reference.onDataChange += new ProSimSDK.DataRef.onDataChangeDelegate(this.OnDataChanged);
        this.Reference.connect();
        this.isInitialized = true;
    }
}
