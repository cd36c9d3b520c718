/*
 * Mirrors one boolean simulator value through a ProSimSDK DataRef named by Label and caches the
 * last value read. Label must be set before Initialize, which builds and connects the reference
 * only once.
 */
using ProSimSDK;
using System.Runtime.CompilerServices;

internal class BoolDataPoint : DataPoint {
    private bool boolValue;

    internal override int ValueTypeCode {
        get {
            return 1;
        }
    }

    internal bool BoolValue {
        get {
            if (base.Reference != null) {
                if (base.Reference.value != null) {
                    // Unboxing needs a boxed bool; while the value is null the cache, initially
                    // false, is returned.
                    this.boolValue = ((bool)base.Reference.value);
                }
            }

            return this.boolValue;
        }

        set {
            // Compared with the cached value, which only the getter refreshes, so a write can be
            // skipped after an unread remote change.
            if (value != this.boolValue) {
                base.Reference.write((this.boolValue = value));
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
