internal class ControlStatusFrame {
    private ControlMode mode;
    internal ControlMode Mode {
        get {
            return mode;
        }
        private set {
            mode = value;
        }
    }
    internal ControlStatusFrame ReadFrom(byte[] data) {
        int offset = 4;
        Mode = (ControlMode)data[offset];
        offset++;
        return this;
    }
}
