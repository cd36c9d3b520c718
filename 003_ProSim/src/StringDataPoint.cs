/*
 * Read-only view of one string simulator value through a ProSimSDK DataRef; it adds 0 to
 * DataPoint.GetTotalSize and offers no setter.
 */
using ProSimSDK;
using System.Runtime.CompilerServices;

internal class StringDataPoint : DataPoint {
    private string stringValue;

    internal override int ValueTypeCode {
        get {
            return 0;
        }
    }

    internal string StringValue {
        get {
            if (base.Reference != null) {
                if (base.Reference.value != null) {
                    // The cache keeps the last non-null string and stays null until the first one
                    // arrives.
                    this.stringValue = ((string)base.Reference.value);
                }
            }

            return this.stringValue;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void Initialize(DataRefDescription dataRefDescription, ProSimConnect proSimConnection) {
        // Repeat calls return early, so only one reference is built and subscribed.
        if (this.isInitialized) {
            return;
        }

        this.Reference = new ProSimSDK.DataRef(this.Label, DefaultBufferSize, proSimConnection, false);
        this.Reference.onDataChange += new ProSimSDK.DataRef.onDataChangeDelegate(this.OnDataChanged);
        this.Reference.connect();
        this.isInitialized = true;
    }
}
