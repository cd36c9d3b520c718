/*
 * Turns a status report snapshot into one block of text and shows it in a message dialog with an
 * OK button. ShowReportAsync reads the snapshot once and stores its context in the shared static
 * Context property. It then appends sections in a fixed order: messages, alerts, devices, inputs,
 * the primary entry, the secondary entry and outputs. Messages and alerts add text only when their
 * lists have entries, and the other sections only for entries whose state is not None. The dialog
 * is awaited only when at least one line was appended.
 */
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class ReportDialog
{
    /// <summary>
    /// Holds the context of the most recently handled snapshot. It is static, so every reader of
    /// Context sees one shared value, and each report overwrites it.
    /// </summary>
    private static StatusReport.ReportContext _context;

    internal static StatusReport.ReportContext Context
    {
        get { return _context; }
        set { _context = value; }
    }

    private static async Task ShowReportAsync(StatusReport report)
    {
        StatusReport.Snapshot snapshot = report.Snapshot;
        // Context is assigned before any check, so it changes even when the snapshot yields no
        // text and no dialog appears.
        Context = snapshot.Context;
        StringBuilder sb = new StringBuilder();

        // The header and closing lines are appended only when the list has entries, so an empty
        // list adds nothing to the text.
        if (snapshot.Messages.Count > 0)
        {
            sb.AppendLine(Module1.rb<string>(-830282100));
            foreach (StatusReport.MessageEntry entry in snapshot.Messages)
            {
                // Error entries get a line built around Text alone. Every other state is formatted
                // with Code as argument 0 and Text as argument 1.
                if (entry.State != StatusReport.EntryState.Error)
                {
                    sb.AppendLine(string.Format(Module1.rj<string>(577858083), entry.Code, entry.Text));
                }
                else
                {
                    sb.AppendLine(Module1.rh<string>(2015718016) + entry.Text + Module1.rf<string>(-1073741060));
                }
            }
            sb.AppendLine(Module1.rn<string>(198479123));
        }

        if (snapshot.Alerts.Count > 0)
        {
            sb.AppendLine(Module1.rb<string>(-830282077));
            foreach (StatusReport.MessageEntry entry in snapshot.Alerts)
            {
                // This follows the same split as the messages loop, with the test written the
                // other way round: Error gets the Text-only line, and any other state gets the
                // Code and Text format.
                if (entry.State == StatusReport.EntryState.Error)
                {
                    sb.AppendLine(Module1.rf<string>(-1073738159) + entry.Text + Module1.rn<string>(-2125681262));
                }
                else
                {
                    sb.AppendLine(string.Format(Module1.rh<string>(2015718024), entry.Code, entry.Text));
                }
            }
            sb.AppendLine(Module1.rl<string>(-698368204));
        }

        // Device-style lists have no header. Each entry whose state is not None yields one line
        // for its state, followed by a closing line.
        foreach (StatusReport.DeviceEntry device in snapshot.Devices)
        {
            if (device.State != StatusReport.EntryState.None)
            {
                // Warning and Error show Detail, while Info and Changed show Value. A state
                // matched by no case appends nothing here, but the closing line below is still
                // added.
                switch (device.State)
                {
                    case StatusReport.EntryState.Warning:
                        sb.AppendLine(Module1.rl<string>(-698369473) + device.Detail + Module1.rb<string>(-830281203));
                        break;
                    case StatusReport.EntryState.Info:
                        sb.AppendLine(string.Format(Module1.rn<string>(200020193), device.Value));
                        break;
                    case StatusReport.EntryState.Error:
                        sb.AppendLine(Module1.rb<string>(-830282033) + device.Detail + Module1.rf<string>(-1073741060));
                        break;
                    case StatusReport.EntryState.Changed:
                        sb.AppendLine(string.Format(Module1.rl<string>(-698369071), device.Value));
                        break;
                }
                sb.AppendLine(Module1.rl<string>(-698368204));
            }
        }

        // Inputs follow the same per-entry pattern as Devices, each case with its own surrounding
        // text.
        foreach (StatusReport.DeviceEntry input in snapshot.Inputs)
        {
            if (input.State != StatusReport.EntryState.None)
            {
                switch (input.State)
                {
                    case StatusReport.EntryState.Warning:
                        sb.AppendLine(Module1.qz<string>(-178807922) + input.Detail + Module1.rj<string>(-132687448));
                        break;
                    case StatusReport.EntryState.Info:
                        sb.AppendLine(string.Format(Module1.rf<string>(-1073738034), input.Value));
                        break;
                    case StatusReport.EntryState.Error:
                        sb.AppendLine(Module1.qx<string>(591232262) + input.Detail + Module1.qx<string>(-322903785));
                        break;
                    case StatusReport.EntryState.Changed:
                        sb.AppendLine(string.Format(Module1.rn<string>(1038118543), input.Value));
                        break;
                }
                sb.AppendLine(Module1.rj<string>(958632671));
            }
        }

        // Primary and Secondary are single entries rather than lists. They use the same four-way
        // switch and are skipped when their state is None.
        StatusReport.DeviceEntry primary = snapshot.Primary;
        if (primary.State != StatusReport.EntryState.None)
        {
            switch (primary.State)
            {
                case StatusReport.EntryState.Warning:
                    sb.AppendLine(Module1.rd<string>(988959316) + primary.Detail + Module1.rh<string>(2015716909));
                    break;
                case StatusReport.EntryState.Info:
                    sb.AppendLine(string.Format(Module1.rf<string>(-1073737971), primary.Value));
                    break;
                case StatusReport.EntryState.Error:
                    sb.AppendLine(Module1.rn<string>(954000494) + primary.Detail + Module1.rd<string>(1285057798));
                    break;
                case StatusReport.EntryState.Changed:
                    sb.AppendLine(string.Format(Module1.qz<string>(-178808031), primary.Value));
                    break;
            }
            sb.AppendLine(Module1.qx<string>(-784168782));
        }

        StatusReport.DeviceEntry secondary = snapshot.Secondary;
        if (secondary.State != StatusReport.EntryState.None)
        {
            switch (secondary.State)
            {
                case StatusReport.EntryState.Warning:
                    sb.AppendLine(Module1.rd<string>(-1915043505) + secondary.Detail + Module1.qx<string>(-322903785));
                    break;
                case StatusReport.EntryState.Info:
                    sb.AppendLine(string.Format(Module1.rd<string>(1748917910), secondary.Value));
                    break;
                case StatusReport.EntryState.Error:
                    sb.AppendLine(Module1.rd<string>(-174284523) + secondary.Detail + Module1.rf<string>(-1073741060));
                    break;
                case StatusReport.EntryState.Changed:
                    sb.AppendLine(string.Format(Module1.rl<string>(-698369262), secondary.Value));
                    break;
            }
            sb.AppendLine(Module1.rh<string>(2015719340));
        }

        // Outputs form the last section, so their lines end the dialog text.
        foreach (StatusReport.DeviceEntry output in snapshot.Outputs)
        {
            if (output.State != StatusReport.EntryState.None)
            {
                switch (output.State)
                {
                    case StatusReport.EntryState.Warning:
                        sb.AppendLine(Module1.rf<string>(-1073737872) + output.Detail + Module1.rl<string>(-698370121));
                        break;
                    case StatusReport.EntryState.Info:
                        sb.AppendLine(string.Format(Module1.rl<string>(-698369237), output.Value));
                        break;
                    case StatusReport.EntryState.Error:
                        sb.AppendLine(Module1.rp<string>(-1956673527) + output.Detail + Module1.rl<string>(-698370121));
                        break;
                    case StatusReport.EntryState.Changed:
                        sb.AppendLine(string.Format(Module1.rb<string>(-830283338), output.Value));
                        break;
                }
                sb.AppendLine(Module1.rp<string>(-1956674550));
            }
        }

        // Example: with empty Messages and Alerts and every device-style entry at None, the
        // builder stays at length 0 and no dialog is shown. A single Error message alone yields a
        // header line, one entry line and a closing line, so the dialog appears.
        if (sb.Length > 0)
        {
            await MessageDialog.ShowAsync(
                Module1.rj<string>(-1850021293),
                sb.ToString(),
                MessageBoxButton.OK);
        }

        StatusReport.Received += ShowReportAsync;
    }
}
