internal static class ProcessMonitor {
    private static bool _isRunning;
    private static bool _isAttached;
    private static System.Func<System.Threading.Tasks.Task> _startHandler;

    internal static bool IsRunning {
        get {
            return _isRunning;
        }
        set {
            _isRunning = value;
        }
    }

    internal static bool IsAttached {
        get {
            return _isAttached;
        }
        set {
            _isAttached = value;
        }
    }

    internal static System.Func<System.Threading.Tasks.Task> StartHandler {
        get {
            return _startHandler;
        }
        set {
            _startHandler = value;
        }
    }
}
