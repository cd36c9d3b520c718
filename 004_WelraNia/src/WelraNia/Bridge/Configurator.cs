/*
 * Asks the bridge to run its automatic configurator and turns the single result it reports back
 * into one message for the user. Run subscribes OnRunConfiguratorResult to the static
 * UdpCommunication event before sending the request through BridgeProcess.RunOnUdpCommunication.
 * The handler tests each flag of the result code separately, appends a block of text for every
 * flag that is set, and shows all of it in one message box.
 */
using System.Text;
using System.Threading.Tasks;
using WelraNia.Bridge.Messages;
using WelraNia.Common;

namespace WelraNia.Bridge
{
    /// <summary>
    /// Holds no state; each Run call adds one handler subscription, which the handler removes when
    /// the first result arrives.
    /// </summary>
    internal class Configurator
    {
        // Call when Bridge program start
        internal async Task Run(bool pmdgOnly)
        {
            // Subscribing before the request is sent means a fast reply is not missed. When no
            // channel exists the request is skipped, and the handler stays subscribed until some
            // later result arrives.
            UdpCommunication.OnRunConfiguratorResult += OnRunConfiguratorResult;
            await BridgeProcess.RunOnUdpCommunication(async (UdpCommunication comm) =>
            {
                // pmdgOnly is passed to the bridge unchanged.
                await comm.RunConfigurator(pmdgOnly);
            });
        }

        private async Task OnRunConfiguratorResult(RunConfiguratorResult result)
        {
            // The handler removes itself first, so each Run reports exactly one result and nothing
            // below can skip the removal.
            UdpCommunication.OnRunConfiguratorResult -= OnRunConfiguratorResult;
            // Result codes are combined bit flags, so several blocks below can apply at once; they
            // append their text in a fixed order: X-Plane 11, X-Plane 12, PMDG, then iFly.
            StringBuilder sb = new StringBuilder();
            RunConfiguratorResult.ResultCode code = result.Code;
            // Each test uses (code & flag) == flag, which is true only when every bit of that flag
            // is set. Example: a code holding XPlane11InstallSuccess and PMDGFailed produces the
            // X-Plane 11 install text followed by the PMDG failure text.
            if ((code & RunConfiguratorResult.ResultCode.XPlane11InstallSuccess) == RunConfiguratorResult.ResultCode.XPlane11InstallSuccess)
            {

                // Each block ends with an empty <text></text> element, which separates it from the
                // next block in the message.
                sb.Append("<text>X-Plane 11 plugin successfully installed.</text>")
                .Append("<text>In order to make device work properly,</text>")
                .Append("<text>Restart X-Plane 11 if you are running it.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.XPlane11InstallFailed) == RunConfiguratorResult.ResultCode.XPlane11InstallFailed)
            {
                // This install failure text names no X-Plane version; the X-Plane 12 install
                // failure block uses the same wording.
                sb.Append("<text>Failed to install X-Plane plugin.</text>")
                .Append("<text>Device may not working.</text>")
                .Append("<text>Try restart WelraNia Bridge with administrator privileges,</text>")
                .Append("<text>Or check your antivirus software settings.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.XPlane11UpdateSuccess) == RunConfiguratorResult.ResultCode.XPlane11UpdateSuccess)
            {
                sb.Append("<text>X-Plane 11 plugin successfully updated.</text>")
                .Append("<text>In order to make device work properly,</text>")
                .Append("<text>Restart X-Plane 11 if you are running it.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.XPlane11UpdateFailed) == RunConfiguratorResult.ResultCode.XPlane11UpdateFailed)
            {
                // Update failures give two paths: close a running simulator first, otherwise retry
                // with administrator rights or check the antivirus settings.
                sb.Append("<text>Failed to update X-Plane 11 plugin.</text>")
                .Append("<text>Device may not working.</text>")
                .Append("<text>If X-Plane 11 is running,</text>")
                .Append("<text>Close X-Plane 11 and then restart WelraNia Bridge.</text>")
                .Append("<text>If X-Plane 11 is not running,</text>")
                .Append("<text>Try restart WelraNia Bridge with administrator privileges,</text>")
                .Append("<text>Or check your antivirus software settings.</text>")
                .Append("<text></text>");
            }

            // The X-Plane 12 blocks follow the X-Plane 11 ones with the version number changed.
            if ((code & RunConfiguratorResult.ResultCode.XPlane12InstallSuccess) == RunConfiguratorResult.ResultCode.XPlane12InstallSuccess)
            {

                sb.Append("<text>X-Plane 12 plugin successfully installed.</text>")
                .Append("<text>In order to make device work properly,</text>")
                .Append("<text>Restart X-Plane 12 if you are running it.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.XPlane12InstallFailed) == RunConfiguratorResult.ResultCode.XPlane12InstallFailed)
            {
                sb.Append("<text>Failed to install X-Plane plugin.</text>")
                .Append("<text>Device may not working.</text>")
                .Append("<text>Try restart WelraNia Bridge with administrator privileges,</text>")
                .Append("<text>Or check your antivirus software settings.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.XPlane12UpdateSuccess) == RunConfiguratorResult.ResultCode.XPlane12UpdateSuccess)
            {
                sb.Append("<text>X-Plane 12 plugin successfully updated.</text>")
                .Append("<text>In order to make device work properly,</text>")
                .Append("<text>Restart X-Plane 12 if you are running it.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.XPlane12UpdateFailed) == RunConfiguratorResult.ResultCode.XPlane12UpdateFailed)
            {
                sb.Append("<text>Failed to update X-Plane 12 plugin.</text>")
                .Append("<text>Device may not working.</text>")
                .Append("<text>If X-Plane 12 is running,</text>")
                .Append("<text>Close X-Plane 12 and then restart WelraNia Bridge.</text>")
                .Append("<text>If X-Plane 12 is not running,</text>")
                .Append("<text>Try restart WelraNia Bridge with administrator privileges,</text>")
                .Append("<text>Or check your antivirus software settings.</text>")
                .Append("<text></text>");
            }

            // PMDG and iFly results report a modified configuration file rather than a plugin, and
            // ask for a simulator restart.
            if ((code & RunConfiguratorResult.ResultCode.PMDGSuccess) == RunConfiguratorResult.ResultCode.PMDGSuccess)
            {
                sb.Append("<text>PMDG configuration file was modified.</text>")
                .Append("<text>In order to make device work properly,</text>")
                .Append("<text>Restart simulator if you are running it.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.PMDGFailed) == RunConfiguratorResult.ResultCode.PMDGFailed)
            {
                sb.Append("<text>Failed to modify PMDG configuration file.</text>")
                .Append("<text>Device may not working.</text>")
                .Append("<text>Try restart WelraNia Bridge with administrator privileges,</text>")
                .Append("<text>Or check your antivirus software settings.</text>")
                .Append("<text></text>");
            }

            if ((code & RunConfiguratorResult.ResultCode.iFlySuccess) == RunConfiguratorResult.ResultCode.iFlySuccess)
            {
                sb.Append("<text>iFly configuration file was modified.</text>")
                .Append("<text>In order to make device work properly,</text>")
                .Append("<text>Restart simulator if you are running it.</text>")
                .Append("<text></text>");
            }
            if ((code & RunConfiguratorResult.ResultCode.iFlyFailed) == RunConfiguratorResult.ResultCode.iFlyFailed)
            {
                sb.Append("<text>Failed to modify iFly configuration file.</text>")
                .Append("<text>Device may not working.</text>")
                .Append("<text>Try restart WelraNia Bridge with administrator privileges,</text>")
                .Append("<text>Or check your antivirus software settings.</text>")
                .Append("<text></text>");
            }

            // When no known flag is set, the builder stays empty and no message is shown.
            if (sb.Length > 0)
            {
                // The <text> markup is passed unchanged to Helpers.ShowMessage, the same format
                // BridgeProcess uses for its error message.
                await Helpers.ShowMessage("Auto Configurator", sb.ToString());
            }
        }
    }
}
