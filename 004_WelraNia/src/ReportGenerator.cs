/*
 * Builds a text report from a document's check result and shows it in a message dialog. Warnings
 * come first, then errors, then the inputs, outputs, primary, secondary and other assignments,
 * each added through AppendAssignment. The result's snapshot is stored in ActiveDocument before
 * the text is built. The handler then removes itself from Document.ResultReady, so it runs once
 * for each time it is subscribed.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class ReportGenerator
{
    /// <summary>
    /// Holds the snapshot of the result most recently passed to ShowReportAsync.
    /// </summary>
    internal static Document.Snapshot ActiveDocument { get; set; }

    private static async Task ShowReportAsync(Document document)
    {
        Document.CheckResult result = document.Result;
        ActiveDocument = result.Snapshot;

        StringBuilder builder = new StringBuilder();
        // This section is added only when warnings exist. A toggle issue shows just its name;
        // every other kind shows its count and name.
        if (result.Warnings.Count > 0)
        {
            builder.Append("");
            foreach (Document.Issue issue in result.Warnings)
            {
                if (issue.Kind == Document.AssignmentKind.Toggle)
                    builder.Append(string.Concat("", issue.Name, ""));
                else
                    builder.Append(string.Format("", issue.Count, issue.Name));
            }
            builder.Append("");
        }

        if (result.Errors.Count > 0)
        {
            builder.Append("");
            foreach (Document.Issue issue in result.Errors)
            {
                if (issue.Kind == Document.AssignmentKind.Toggle)
                    builder.Append(string.Concat("", issue.Name, ""));
                else
                    builder.Append(string.Format("", issue.Count, issue.Name));
            }
            builder.Append("");
        }

        foreach (Document.Assignment assignment in result.Inputs)
            AppendAssignment(builder, assignment);

        foreach (Document.Assignment assignment in result.Outputs)
            AppendAssignment(builder, assignment);

        // Primary and Secondary are single assignments. AppendAssignment skips either one whose
        // kind is None.
        AppendAssignment(builder, result.Primary);
        AppendAssignment(builder, result.Secondary);

        foreach (Document.Assignment assignment in result.Others)
            AppendAssignment(builder, assignment);

        // The dialog opens only if some text was added. Because it is awaited, the unsubscribe
        // below runs after the dialog closes.
        if (builder.Length > 0)
            await MessageDialog.ShowAsync("", builder.ToString(), MessageBoxButton.OK);

        // This runs even when no dialog was shown.
        Document.ResultReady -= ShowReportAsync;
    }

    private static void AppendAssignment(StringBuilder builder, Document.Assignment assignment)
    {
        // A None assignment adds nothing, not even the text appended after the switch.
        if (assignment.Kind == Document.AssignmentKind.None)
            return;

        // Digital and Toggle use the name, while Analog and Range use the value. Any other kind
        // gets only the text added after the switch.
        switch (assignment.Kind)
        {
            case Document.AssignmentKind.Digital:
                builder.Append(string.Concat("", assignment.Name, ""));
                break;
            case Document.AssignmentKind.Analog:
                builder.Append(string.Format("", assignment.Value));
                break;
            case Document.AssignmentKind.Toggle:
                builder.Append(string.Concat("", assignment.Name, ""));
                break;
            case Document.AssignmentKind.Range:
                builder.Append(string.Format("", assignment.Value));
                break;
        }
        builder.Append("");
    }
}
