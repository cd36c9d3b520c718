/*
 * Reads a routing target from a received frame by taking the byte at offset 4, storing it as Route
 * and returning the same router.
 */
using WelraNia;
using WelraNia.Bridge;
using WelraNia.Bridge.CurveData;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Serializer;
using WelraNia.SharedDataStructure;
using WelraNia.Source;
using WelraNia.UI_data_sources;
using WelraNia.Widget;
using Microsoft.Win32;

internal class FrameRouter {
    private RouteTarget _route;

    internal RouteTarget Route {
        get {
            return _route;
        }
        private set {
            _route = value;
        }
    }

    internal FrameRouter Dispatch(byte[] b) {
        int index = 4;
        // Bytes 0–3 are passed over, and a buffer shorter than five bytes throws
        // IndexOutOfRangeException.
        Route = (RouteTarget)b[index];
        index++;
        return this;
    }
}
