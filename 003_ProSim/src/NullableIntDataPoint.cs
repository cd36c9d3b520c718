/*
 * Mirrors one int simulator value through a ProSimSDK DataRef, keeping a nullable cache that stays
 * null until a value is read or written. The setter writes only on change, while SetIntValue
 * always writes.
 */
using ProSimSDK;
using System.Runtime.CompilerServices;

internal class NullableIntDataPoint : DataPoint {
    private int? intValue;

    internal override int ValueTypeCode {
        get {
            return 4;
        }
    }

    internal int IntValue {
        get {
            if (base.Reference != null) {
                if (base.Reference.value != null) {
                    this.intValue = new int?(((int)base.Reference.value));
                }
            }

            // Returns 0 when nothing has been read or written yet.
            return this.intValue.GetValueOrDefault();
        }

        set {
            if (base.Reference != null) {
                // A null cache differs from every int, so the first set always writes: cache null,
                // set 0, and 0 is written.
                if (this.intValue != value) {
                    base.Reference.write((this.intValue = new int?(value)));
                }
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

    internal void SetIntValue(int newValue) {
        // Skipped entirely without a reference, leaving the cache untouched.
        if (base.Reference != null) {
            this.intValue = new int?(newValue);
            base.Reference.write(newValue);
        }
    }
}
