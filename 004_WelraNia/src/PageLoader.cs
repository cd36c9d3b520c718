/*
 * Turns the session summary carried by an EventMessage into one text report and shows it in an OK
 * dialog, recording the summary's Store in ActiveStore along the way. ShowSessionReportAsync walks
 * the summary's sections in a fixed order: drivers who left, drivers who joined, left players,
 * joined players, the primary and secondary results, then lap rankings. When it finishes, it
 * removes itself from SessionEvents.ReportReceived. ActiveStore is a static property shared by
 * every caller in the process, and PageSession pairs a LoadRequest with a send through a
 * UdpCockpitLink.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class PageLoader
{
	/// <summary>
	/// Its shape fits the ReportReceived delegate, since it is removed from that event at the end;
	/// a later report is shown only if the method is subscribed again.
	/// </summary>
	private static async Task ShowSessionReportAsync(EventMessage reportRoot)
	{
		var report = reportRoot.Summary;
		// ActiveStore is set before any text is built, so it changes even when the report turns
		// out empty and no dialog appears.
		ActiveStore = report.Store;
		StringBuilder builder = new StringBuilder();
		// A driver section, with its header and trailing blank line, is written only when its list
		// is non-empty; one left driver and nothing else gives the header, one row line and a
		// blank line.
		if (report.LeftDrivers.Count > 0)
		{
			builder.AppendLine("\nDrivers who left the session:\n");
			foreach (EventMessage.PageRow row in report.LeftDrivers)
			{
				// Label rows are wrapped around the name alone; every other kind is formatted with
				// both number and name.
				if (row.Kind != EventMessage.FieldKind.Label)
				{
					builder.AppendLine(string.Format(Module1.re<string>(-241430164), row.Number, row.Name));
				}
				else
				{
					builder.AppendLine(string.Concat(Module1.qu<string>(-1807725806), row.Name, Module1.rc<string>(-1892011367)));
				}
			}
			builder.AppendLine("");
		}
		if (report.JoinedDrivers.Count > 0)
		{
			builder.AppendLine("\nDrivers who joined the session:\n");
			foreach (EventMessage.PageRow row in report.JoinedDrivers)
			{
				// In this list, Label rows take the formatted number-and-name branch and the other
				// kinds take the name-only branch.
				if (row.Kind == EventMessage.FieldKind.Label)
				{
					builder.AppendLine(string.Format(Module1.ra<string>(-64216659), row.Number, row.Name));
				}
				else
				{
					builder.AppendLine(string.Concat(Module1.qy<string>(254368037), row.Name, Module1.qu<string>(463527132)));
				}
			}
			builder.AppendLine("");
		}
		// Fields of kind None are skipped entirely; any other field gets a line chosen by kind,
		// where Title and Label use Name and Number and Duration use Value.
		foreach (EventMessage.PageField field in report.LeftPlayers)
		{
			if (field.Kind != EventMessage.FieldKind.None)
			{
				switch (field.Kind)
				{
				case EventMessage.FieldKind.Title:
					builder.AppendLine(string.Concat(Module1.rk<string>(-1485640605), field.Name, Module1.rk<string>(-1485643522)));
					break;
				case EventMessage.FieldKind.Number:
					builder.AppendLine(string.Format(Module1.re<string>(-241430234), field.Value));
					break;
				case EventMessage.FieldKind.Label:
					builder.AppendLine(string.Concat(Module1.qw<string>(-1476106896), field.Name, Module1.rg<string>(1137663944)));
					break;
				case EventMessage.FieldKind.Duration:
					builder.AppendLine(string.Format(Module1.qy<string>(-1256059582), field.Value));
					break;
				}
				// Written after the switch for every non-None field, so each field is followed by
				// this separator line.
				builder.AppendLine(Module1.qy<string>(-1516014495));
			}
		}
		foreach (EventMessage.PageField field in report.JoinedPlayers)
		{
			if (field.Kind != EventMessage.FieldKind.None)
			{
				switch (field.Kind)
				{
				case EventMessage.FieldKind.Title:
					builder.AppendLine(string.Concat(Module1.qy<string>(-1095844321), field.Name, Module1.rc<string>(-1892011367)));
					break;
				case EventMessage.FieldKind.Number:
					builder.AppendLine(string.Format(Module1.ra<string>(116824648), field.Value));
					break;
				case EventMessage.FieldKind.Label:
					builder.AppendLine(string.Concat(Module1.qu<string>(545076450), field.Name, Module1.rg<string>(1137663944)));
					break;
				case EventMessage.FieldKind.Duration:
					builder.AppendLine(string.Format(Module1.rc<string>(-1892006073), field.Value));
					break;
				}
				builder.AppendLine(Module1.rk<string>(-1485641368));
			}
		}
		// The two single results follow the same kind rules as the player lists, each with its own
		// surrounding text, and are skipped when their kind is None.
		if (report.PrimaryResult.Kind != EventMessage.FieldKind.None)
		{
			switch (report.PrimaryResult.Kind)
			{
			case EventMessage.FieldKind.Title:
				builder.AppendLine(string.Concat(Module1.qw<string>(711370016), report.PrimaryResult.Name, Module1.rm<string>(1410647250)));
				break;
			case EventMessage.FieldKind.Number:
				builder.AppendLine(string.Format(Module1.qu<string>(-1079604634), report.PrimaryResult.Value));
				break;
			case EventMessage.FieldKind.Label:
				builder.AppendLine(string.Concat(Module1.qw<string>(-625808106), report.PrimaryResult.Name, Module1.ri<string>(-1828373256)));
				break;
			case EventMessage.FieldKind.Duration:
				builder.AppendLine(string.Format(Module1.rc<string>(-1892006268), report.PrimaryResult.Value));
				break;
			}
			builder.AppendLine(Module1.ri<string>(750487382));
		}
		if (report.SecondaryResult.Kind != EventMessage.FieldKind.None)
		{
			switch (report.SecondaryResult.Kind)
			{
			case EventMessage.FieldKind.Title:
				builder.AppendLine(string.Concat(Module1.qw<string>(1136519411), report.SecondaryResult.Name, Module1.qw<string>(1446293625)));
				break;
			case EventMessage.FieldKind.Number:
				builder.AppendLine(string.Format(Module1.ri<string>(-253781659), report.SecondaryResult.Value));
				break;
			case EventMessage.FieldKind.Label:
				builder.AppendLine(string.Concat(Module1.ra<string>(1539786663), report.SecondaryResult.Name, Module1.ri<string>(-1828373256)));
				break;
			case EventMessage.FieldKind.Duration:
				builder.AppendLine(string.Format(Module1.rm<string>(717585890), report.SecondaryResult.Value));
				break;
			}
			builder.AppendLine(Module1.ra<string>(-425993783));
		}
		// Lap rankings are appended last, so they appear at the bottom of the dialog text.
		foreach (EventMessage.PageField field in report.LapRankings)
		{
			if (field.Kind != EventMessage.FieldKind.None)
			{
				switch (field.Kind)
				{
				case EventMessage.FieldKind.Title:
					builder.AppendLine(string.Concat(Module1.qu<string>(465514743), field.Name, Module1.qy<string>(-884382005)));
					break;
				case EventMessage.FieldKind.Number:
					builder.AppendLine(string.Format(Module1.qu<string>(2108826479), field.Value));
					break;
				case EventMessage.FieldKind.Label:
					builder.AppendLine(string.Concat(Module1.rk<string>(-1485640341), field.Name, Module1.rm<string>(1410647250)));
					break;
				case EventMessage.FieldKind.Duration:
					builder.AppendLine(string.Format(Module1.rm<string>(980081396), field.Value));
					break;
				}
				builder.AppendLine(Module1.rm<string>(-374690616));
			}
		}
		// When every list was empty and every field was None, nothing is shown.
		if (builder.Length > 0)
		{
			// Awaited before the unsubscribe, so the handler stays attached while the dialog is
			// open; if showing the dialog throws, the line below is never reached.
			await DialogService.ShowAsync(Module1.re<string>(-241428932), builder.ToString(), MessageBoxButton.OK);
		}
		// Removing the handler from inside itself limits each subscription to one shown report.
		SessionEvents.ReportReceived -= ShowSessionReportAsync;
	}

	/// <summary>
	/// ProcessAsync forwards source to whichever UdpCockpitLink it is given, so source must be
	/// assigned before the call.
	/// </summary>
	private sealed class PageSession
	{
		public LoadRequest source;

		internal async Task ProcessAsync(UdpCockpitLink item)
		{
			await item.SendAsync(source);
		}
	}

	/// <summary>
	/// Backing field for ActiveStore; it is static with no locking, so the last write from any
	/// caller wins.
	/// </summary>
	private static EventMessage.PageItem activeStore;

	internal static EventMessage.PageItem ActiveStore
	{
		get
		{
			return activeStore;
		}
		set
		{
			activeStore = value;
		}
	}
}
