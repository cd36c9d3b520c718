/*
 * Turns a received DeviceReport into one summary text, shows it in a message dialog, then detaches
 * itself from DeviceEvents.ReportReceived. OnReportAsync first records the report's driver in the
 * static ActiveDriver. It then walks two entry lists (Results, Failures) and five single-status
 * sections (Connection, Firmware, Calibration, Input, Output) in that fixed order, and each adds
 * lines to one StringBuilder. The dialog is awaited before the handler unsubscribes, so the
 * handler stays attached while the dialog is open.
 */
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class AsyncRunner
{
    /// <summary>
    /// Static state that every caller reads; it keeps the driver from the most recent handled
    /// report until another report replaces it.
    /// </summary>
    private static DeviceReport.DriverInfo activeDriver;

    internal static DeviceReport.DriverInfo ActiveDriver
    {
        get
        {
            return activeDriver;
        }
        set
        {
            activeDriver = value;
        }
    }

    private static async Task OnReportAsync(DeviceReport report)
    {
        var data = report.Data;
        // Set before any text is built, so the driver is updated even when the report produces no
        // dialog.
        ActiveDriver = data.Driver;
        var text = new StringBuilder();

        // A list section is written only when it has entries, with one framing line before its
        // entries and one after.
        if (data.Results.Count > 0)
        {
            text.AppendLine("");
            foreach (var entry in data.Results)
            {
                // Error entries write only Name; every other kind, including None, formats Code
                // and Name.
                if (entry.Kind != DeviceReport.ResultKind.Error)
                {
                    text.AppendLine(string.Format("", entry.Code, entry.Name));
                }
                else
                {
                    text.AppendLine(string.Concat("", entry.Name, ""));
                }
            }
            text.AppendLine("");
        }

        if (data.Failures.Count > 0)
        {
            text.AppendLine("");
            // Failures use the same per-entry rule as Results.
            foreach (var entry in data.Failures)
            {
                if (entry.Kind != DeviceReport.ResultKind.Error)
                {
                    text.AppendLine(string.Format("", entry.Code, entry.Name));
                }
                else
                {
                    text.AppendLine(string.Concat("", entry.Name, ""));
                }
            }
            text.AppendLine("");
        }

        // A status section is skipped entirely when its Kind is None. Success and Error write
        // Message, while Warning and Timeout write Code. Any other kind writes no status line but
        // still gets the closing line below.
        if (data.Connection.Kind != DeviceReport.ResultKind.None)
        {
            switch (data.Connection.Kind)
            {
                case DeviceReport.ResultKind.Success:
                    text.AppendLine(string.Concat("", data.Connection.Message, ""));
                    break;
                case DeviceReport.ResultKind.Warning:
                    text.AppendLine(string.Format("", data.Connection.Code));
                    break;
                case DeviceReport.ResultKind.Error:
                    text.AppendLine(string.Concat("", data.Connection.Message, ""));
                    break;
                case DeviceReport.ResultKind.Timeout:
                    text.AppendLine(string.Format("", data.Connection.Code));
                    break;
            }
            text.AppendLine("");
        }

        // Firmware, Calibration, Input and Output repeat the Connection pattern in that order, so
        // a change to one case has to be made in all five switches.
        if (data.Firmware.Kind != DeviceReport.ResultKind.None)
        {
            switch (data.Firmware.Kind)
            {
                case DeviceReport.ResultKind.Success:
                    text.AppendLine(string.Concat("", data.Firmware.Message, ""));
                    break;
                case DeviceReport.ResultKind.Warning:
                    text.AppendLine(string.Format("", data.Firmware.Code));
                    break;
                case DeviceReport.ResultKind.Error:
                    text.AppendLine(string.Concat("", data.Firmware.Message, ""));
                    break;
                case DeviceReport.ResultKind.Timeout:
                    text.AppendLine(string.Format("", data.Firmware.Code));
                    break;
            }
            text.AppendLine("");
        }

        if (data.Calibration.Kind != DeviceReport.ResultKind.None)
        {
            switch (data.Calibration.Kind)
            {
                case DeviceReport.ResultKind.Success:
                    text.AppendLine(string.Concat("", data.Calibration.Message, ""));
                    break;
                case DeviceReport.ResultKind.Warning:
                    text.AppendLine(string.Format("", data.Calibration.Code));
                    break;
                case DeviceReport.ResultKind.Error:
                    text.AppendLine(string.Concat("", data.Calibration.Message, ""));
                    break;
                case DeviceReport.ResultKind.Timeout:
                    text.AppendLine(string.Format("", data.Calibration.Code));
                    break;
            }
            text.AppendLine("");
        }

        if (data.Input.Kind != DeviceReport.ResultKind.None)
        {
            switch (data.Input.Kind)
            {
                case DeviceReport.ResultKind.Success:
                    text.AppendLine(string.Concat("", data.Input.Message, ""));
                    break;
                case DeviceReport.ResultKind.Warning:
                    text.AppendLine(string.Format("", data.Input.Code));
                    break;
                case DeviceReport.ResultKind.Error:
                    text.AppendLine(string.Concat("", data.Input.Message, ""));
                    break;
                case DeviceReport.ResultKind.Timeout:
                    text.AppendLine(string.Format("", data.Input.Code));
                    break;
            }
            text.AppendLine("");
        }

        if (data.Output.Kind != DeviceReport.ResultKind.None)
        {
            switch (data.Output.Kind)
            {
                case DeviceReport.ResultKind.Success:
                    text.AppendLine(string.Concat("", data.Output.Message, ""));
                    break;
                case DeviceReport.ResultKind.Warning:
                    text.AppendLine(string.Format("", data.Output.Code));
                    break;
                case DeviceReport.ResultKind.Error:
                    text.AppendLine(string.Concat("", data.Output.Message, ""));
                    break;
                case DeviceReport.ResultKind.Timeout:
                    text.AppendLine(string.Format("", data.Output.Code));
                    break;
            }
            text.AppendLine("");
        }

        // Every AppendLine call adds at least a line terminator, so the builder is non-empty
        // exactly when some section or entry was written. A report with both lists empty and all
        // five kinds None shows no dialog.
        if (text.Length > 0)
        {
            await MessageDialog.ShowAsync("XGmbB4rNTmuVfcC5EY", text.ToString(), MessageBoxButton.OK);
        }

        // Removing the handler after the awaited dialog means it handles one report per
        // subscription. If an exception escapes before this point, the line is never reached and
        // the handler remains attached.
        DeviceEvents.ReportReceived -= OnReportAsync;
    }
}
