/*
 * Reads a 32-bit set of flags that follows the four-byte header and reports, per target, success
 * or failure.
 */
namespace WelraNia.Bridge.Messages
{
    internal class RunConfiguratorResult
    {
        /// <summary>
        /// Each outcome has its own bit, so one result can combine several. For example, 1 | 16 =
        /// 17 means both the X-Plane 11 install and the X-Plane 12 install succeeded.
        /// </summary>
        [System.Flags]
        internal enum ResultCode
        {
            None = 0,
            XPlane11InstallSuccess = 1 << 0,
            XPlane11InstallFailed = 1 << 1,
            XPlane11UpdateSuccess = 1 << 2,
            XPlane11UpdateFailed = 1 << 3,
            XPlane12InstallSuccess = 1 << 4,
            XPlane12InstallFailed = 1 << 5,
            XPlane12UpdateSuccess = 1 << 6,
            XPlane12UpdateFailed = 1 << 7,
            PMDGSuccess = 1 << 8,
            PMDGFailed = 1 << 9,
            iFlySuccess = 1 << 10,
            iFlyFailed = 1 << 11,
        }

        internal ResultCode Code { get; private set; }

        internal RunConfiguratorResult Input(byte[] bytes)
        {
            int pos = 4;
            Code = (ResultCode)System.BitConverter.ToInt32(bytes, pos);

            pos += 4;
            return this;
        }
    }
}
