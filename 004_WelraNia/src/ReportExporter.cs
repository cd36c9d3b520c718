/*
 * Builds a text report from a setup check result and shows it in a titled message box with an OK
 * button. ReportCheckResultAsync takes a config object out of the SetupCheck source and stores two
 * parts of it in the static Profile and Options properties. It then walks several plugin
 * collections, two single plugin slots, two group collections and two option lists, adding text
 * for entries whose status is not the enum's default value. A second pass over the same plugins
 * adds detail only for Found and Invalid entries. After the message box, the method passes a
 * delegate to itself through Tags.Holder37.Member02 and hands the result to Rudder.Pedal.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class ReportExporter
{
	/// <summary>
	/// Static backing field, so every caller shares it and each run of ReportCheckResultAsync
	/// overwrites it.
	/// </summary>
	private static SetupCheck.InstallState _profile;

	private static SetupCheck.DirectoryPaths _options;

	/// <summary>
	/// Set near the start of ReportCheckResultAsync from the current config. The setter does no
	/// checks, so null is stored as given.
	/// </summary>
	internal static SetupCheck.InstallState Profile
	{
		get
		{
			return _profile;
		}
		set
		{
			_profile = value;
		}
	}

	/// <summary>
	/// Holds the config's DirectoryPaths part. Like Profile, it keeps the value from the most
	/// recent report run until the next run replaces it.
	/// </summary>
	internal static SetupCheck.DirectoryPaths Options
	{
		get
		{
			return _options;
		}
		set
		{
			_options = value;
		}
	}

	/// <summary>
	/// Builds the report in fixed section order: opening text, a status line per plugin, group
	/// counts, option details, then a Found/Invalid detail pass over the same plugins. The
	/// collection getters and PluginStatus are called again at each use instead of being cached, so
	/// each section reads whatever they return at that moment.
	/// </summary>
	private static async Task ReportCheckResultAsync(SetupCheck source)
	{
		// A direct cast, so an InvalidCastException is thrown if Slot183 returns some other type;
		// nothing after this line runs in that case.
		SetupCheck.AppConfig config = (SetupCheck.AppConfig)Registry.SlotTable.Slot183(source);
		// Profile and Options are set before any text is built, so this shared state still
		// reflects this config even if a later step throws.
		Profile = (SetupCheck.InstallState)Registry.SlotTable.Slot184(config);
		Options = (SetupCheck.DirectoryPaths)Registry.SlotTable.Slot185(config);
		StringBuilder report = new StringBuilder();
		report.Append(Module1.rz<string>(-480334784));
		// Only a non-empty Transmit list adds this text here; the per-option lines for the same
		// list are added further down, after the group sections.
		if (Radio.Transmit(config).Count > 0)
		{
			report.Append(Module1.rz<string>(-480334797));
		}
		if (Radio.Receive(config).Count > 0)
		{
			report.Append(Module1.rx<string>(1201523617));
			report.Append(Module1.sd<string>(1566504963));
		}

		// Entries whose status equals default(OperationStatus), the enum's zero value, are
		// skipped. Any status other than the four named cases matches no switch label and adds
		// nothing.
		foreach (SetupCheck.PluginEntry plugin in Chassis.Strut(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			switch (StatusProbe.PluginStatus(plugin))
			{
			case SetupCheck.OperationStatus.Found:
				report.Append(Module1.rr<string>(-530585149));
				report.Append(Module1.rz<string>(-480332276));
				break;
			case SetupCheck.OperationStatus.Missing:
				// Missing and Error lines carry the plugin's Member27 value after a fixed prefix.
				// Found and Invalid lines are built from fixed text only.
				report.Append(Codes.Group11.Concat(Module1.sd<string>(1566502705), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rp<string>(8524294));
				break;
			case SetupCheck.OperationStatus.Invalid:
				report.Append(Module1.rn<string>(-1999707942));
				report.Append(Module1.sd<string>(1566502735));
				break;
			case SetupCheck.OperationStatus.Error:
				report.Append(Codes.Group11.Concat(Module1.sb<string>(-1934661933), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rp<string>(8524294));
				break;
			}
		}

		// Same four-case pattern as the Strut loop, with its own text for each status.
		foreach (SetupCheck.PluginEntry plugin in Chassis.Wheel(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			switch (StatusProbe.PluginStatus(plugin))
			{
			case SetupCheck.OperationStatus.Found:
				report.Append(Module1.rx<string>(1201527802));
				report.Append(Module1.rz<string>(-480332423));
				break;
			case SetupCheck.OperationStatus.Missing:
				report.Append(Codes.Group11.Concat(Module1.rp<string>(8524217), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rn<string>(-1999707833));
				break;
			case SetupCheck.OperationStatus.Invalid:
				report.Append(Module1.rn<string>(-1999707852));
				report.Append(Module1.rt<string>(-793396616));
				break;
			case SetupCheck.OperationStatus.Error:
				report.Append(Codes.Group11.Concat(Module1.rn<string>(-1999708027), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rv<string>(4248));
				break;
			}
		}

		// Slot186 is a single plugin, not a collection. It is looked up again for the status
		// check, the switch and each Member27 call.
		if (StatusProbe.PluginStatus(Registry.SlotTable.Slot186(config)) != default(SetupCheck.OperationStatus))
		{
			switch (StatusProbe.PluginStatus(Registry.SlotTable.Slot186(config)))
			{
			case SetupCheck.OperationStatus.Found:
				report.Append(Module1.rx<string>(1201528024));
				report.Append(Module1.rz<string>(-480332472));
				break;
			case SetupCheck.OperationStatus.Missing:
				report.Append(Codes.Group11.Concat(Module1.rr<string>(-530585379), Flags.Holder12.Member27(Registry.SlotTable.Slot186(config))));
				report.Append(Module1.rp<string>(8524106));
				break;
			case SetupCheck.OperationStatus.Invalid:
				report.Append(Module1.rn<string>(-1999708010));
				report.Append(Module1.rp<string>(8524153));
				break;
			case SetupCheck.OperationStatus.Error:
				// The Error case for this slot adds three pieces of text, one more than the other
				// cases.
				report.Append(Codes.Group11.Concat(Module1.sd<string>(1566502471), Flags.Holder12.Member27(Registry.SlotTable.Slot186(config))));
				report.Append(Module1.sd<string>(1566502470));
				report.Append(Module1.rv<string>(4342));
				break;
			}
		}
		if (StatusProbe.PluginStatus(Registry.SlotTable.Slot187(config)) != default(SetupCheck.OperationStatus))
		{
			switch (StatusProbe.PluginStatus(Registry.SlotTable.Slot187(config)))
			{
			case SetupCheck.OperationStatus.Found:
				report.Append(Module1.rx<string>(1201528128));
				report.Append(Module1.rv<string>(4429));
				break;
			case SetupCheck.OperationStatus.Missing:
				report.Append(Codes.Group11.Concat(Module1.rp<string>(8524036), Flags.Holder12.Member27(Registry.SlotTable.Slot187(config))));
				report.Append(Module1.rn<string>(-1999707686));
				break;
			case SetupCheck.OperationStatus.Invalid:
				// Invalid for Slot187 adds a single piece of text, unlike the two-part cases
				// around it.
				report.Append(Module1.rv<string>(4401));
				break;
			case SetupCheck.OperationStatus.Error:
				report.Append(Codes.Group11.Concat(Module1.sb<string>(1873445630), Flags.Holder12.Member27(Registry.SlotTable.Slot187(config))));
				report.Append(Module1.rt<string>(-793396908));
				break;
			}
		}

		// Axle and Hub below follow the same skip-default, four-case pattern with their own text.
		foreach (SetupCheck.PluginEntry plugin in Chassis.Axle(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			switch (StatusProbe.PluginStatus(plugin))
			{
			case SetupCheck.OperationStatus.Found:
				report.Append(Module1.rz<string>(-480332117));
				report.Append(Module1.rl<string>(-1766165276));
				break;
			case SetupCheck.OperationStatus.Missing:
				report.Append(Codes.Group11.Concat(Module1.rn<string>(-1999707812), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rt<string>(-793396932));
				break;
			case SetupCheck.OperationStatus.Invalid:
				report.Append(Module1.rx<string>(1201528246));
				report.Append(Module1.rr<string>(-530585524));
				break;
			case SetupCheck.OperationStatus.Error:
				report.Append(Codes.Group11.Concat(Module1.rp<string>(8523916), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rr<string>(-530585571));
				break;
			}
		}

		foreach (SetupCheck.PluginEntry plugin in Chassis.Hub(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			switch (StatusProbe.PluginStatus(plugin))
			{
			case SetupCheck.OperationStatus.Found:
				report.Append(Module1.rt<string>(-793397029));
				report.Append(Module1.rx<string>(1201528172));
				break;
			case SetupCheck.OperationStatus.Missing:
				report.Append(Codes.Group11.Concat(Module1.rv<string>(4589), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rt<string>(-793396932));
				break;
			case SetupCheck.OperationStatus.Invalid:
				report.Append(Module1.rn<string>(-1999707698));
				report.Append(Module1.rp<string>(8523889));
				break;
			case SetupCheck.OperationStatus.Error:
				report.Append(Codes.Group11.Concat(Module1.rl<string>(1602648620), Flags.Holder12.Member27(plugin)));
				report.Append(Module1.rv<string>(4517));
				break;
			}
		}

		// Groups whose Member28 count is zero or negative are skipped. The count is compared with
		// two values to choose one of three format strings; a count that matches neither uses the
		// third. Item41 of the group fills the chosen format, and the result is wrapped in a fixed
		// prefix and suffix.
		foreach (SetupCheck.GroupEntry group in Wing.Tip(config))
		{
			if (Flags.Holder12.Member28(group) <= 0)
			{
				continue;
			}
			int count = Flags.Holder12.Member28(group);
			string line;
			if (count == Module1.rn<int>(-925961699))
			{
				line = Flags.Group73.Item02(Module1.rr<string>(-530585691), Flags.Group77.Item41(group));
			}
			else if (count == Module1.rv<int>(1073745856))
			{
				line = Flags.Group73.Item02(Module1.rr<string>(-530585675), Flags.Group77.Item41(group));
			}
			else
			{
				line = Flags.Group73.Item02(Module1.rn<string>(-1999708405), Flags.Group77.Item41(group));
			}
			report.Append(Flags.Holder06.Concat(Module1.rp<string>(8524558), line, Module1.rt<string>(-793397156)));
			// Runs once per reported group, inside the loop, with Holder01.Configuration() and two
			// false flags. Ten qualifying groups therefore mean ten calls.
			PanelPageCalls.LayerToken.LayerSeven(Flags.Holder01.Configuration(), false, false);
		}

		// Mirrors the Tip loop with its own format strings. It calls LayerEight instead of
		// LayerSeven for each reported group.
		foreach (SetupCheck.GroupEntry group in Wing.Root(config))
		{
			if (Flags.Holder12.Member28(group) <= 0)
			{
				continue;
			}
			int count = Flags.Holder12.Member28(group);
			string line;
			if (count == Module1.rn<int>(-925961699))
			{
				line = Flags.Group73.Item02(Module1.rv<string>(4680), Flags.Group77.Item41(group));
			}
			else if (count == Module1.sb<int>(-1463921112))
			{
				line = Flags.Group73.Item02(Module1.sb<string>(430410514), Flags.Group77.Item41(group));
			}
			else
			{
				line = Flags.Group73.Item02(Module1.rn<string>(-1999708383), Flags.Group77.Item41(group));
			}
			report.Append(Flags.Holder06.Concat(Module1.rx<string>(1201523553), line, Module1.rr<string>(-530585731)));
			PanelPageCalls.LayerToken.LayerEight(Flags.Holder01.Configuration(), false, false);
		}

		// One entry per option in the list. Invalid options show Item42 between fixed text. Every
		// other status goes through ScrollDefault with Member29 and Item42.
		if (Radio.Transmit(config).Count > 0)
		{
			report.Append(Module1.rx<string>(1201528349));
			foreach (SetupCheck.OptionEntry option in Radio.Transmit(config))
			{
				if (StatusProbe.OptionStatus(option) == SetupCheck.OperationStatus.Invalid)
				{
					report.Append(Flags.Holder06.Concat(Module1.rt<string>(-793397226), Flags.Group77.Item42(option), Module1.sb<string>(-1954548275)));
				}
				else
				{
					report.Append(PanelPageCalls.ScrollToken.ScrollDefault(Module1.rp<string>(8523693), Flags.Holder12.Member29(option), Flags.Group77.Item42(option)));
				}
			}
		}

		// Same handling as the Transmit list, with separate text for Receive options.
		if (Radio.Receive(config).Count > 0)
		{
			report.Append(Module1.rp<string>(8523680));
			foreach (SetupCheck.OptionEntry option in Radio.Receive(config))
			{
				if (StatusProbe.OptionStatus(option) == SetupCheck.OperationStatus.Invalid)
				{
					report.Append(Flags.Holder06.Concat(Module1.rz<string>(-480331892), Flags.Group77.Item42(option), Module1.sd<string>(1566506087)));
				}
				else
				{
					report.Append(PanelPageCalls.ScrollToken.ScrollDefault(Module1.sd<string>(1566502071), Flags.Holder12.Member29(option), Flags.Group77.Item42(option)));
				}
			}
		}

		// Second pass over the Strut plugins. Only Found and Invalid add a line here, now showing
		// Item43. Missing and Error entries were already covered with Member27 in the first pass
		// and add nothing in this one.
		foreach (SetupCheck.PluginEntry plugin in Chassis.Strut(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			SetupCheck.OperationStatus status = StatusProbe.PluginStatus(plugin);
			if (status == SetupCheck.OperationStatus.Found)
			{
				report.Append(Flags.Holder06.Concat(Module1.rv<string>(4792), Flags.Group77.Item43(plugin), Module1.rz<string>(-480335708)));
			}
			else if (status == SetupCheck.OperationStatus.Invalid)
			{
				report.Append(Flags.Holder06.Concat(Module1.rl<string>(-1831318461), Flags.Group77.Item43(plugin), Module1.rr<string>(-530581921)));
			}
		}

		foreach (SetupCheck.PluginEntry plugin in Chassis.Wheel(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			SetupCheck.OperationStatus status = StatusProbe.PluginStatus(plugin);
			if (status == SetupCheck.OperationStatus.Found)
			{
				report.Append(Flags.Holder06.Concat(Module1.rx<string>(1201528433), Flags.Group77.Item43(plugin), Module1.sb<string>(-1954548275)));
			}
			else if (status == SetupCheck.OperationStatus.Invalid)
			{
				report.Append(Flags.Holder06.Concat(Module1.sd<string>(1566502165), Flags.Group77.Item43(plugin), Module1.sd<string>(1566506087)));
			}
		}

		// Detail pass for the single Slot186 plugin. It uses the same skip-default rule and the
		// same Found/Invalid split as the loops.
		if (StatusProbe.PluginStatus(Registry.SlotTable.Slot186(config)) != default(SetupCheck.OperationStatus))
		{
			SetupCheck.OperationStatus status = StatusProbe.PluginStatus(Registry.SlotTable.Slot186(config));
			if (status == SetupCheck.OperationStatus.Found)
			{
				report.Append(Flags.Holder06.Concat(Module1.rn<string>(-1999708511), Flags.Group77.Item43(Registry.SlotTable.Slot186(config)), Module1.rn<string>(-1999703987)));
			}
			else if (status == SetupCheck.OperationStatus.Invalid)
			{
				report.Append(Flags.Holder06.Concat(Module1.rl<string>(-834278288), Flags.Group77.Item43(Registry.SlotTable.Slot186(config)), Module1.rr<string>(-530581921)));
			}
		}
		if (StatusProbe.PluginStatus(Registry.SlotTable.Slot187(config)) != default(SetupCheck.OperationStatus))
		{
			SetupCheck.OperationStatus status = StatusProbe.PluginStatus(Registry.SlotTable.Slot187(config));
			if (status == SetupCheck.OperationStatus.Found)
			{
				report.Append(Flags.Holder06.Concat(Module1.rx<string>(1201528459), Flags.Group77.Item43(Registry.SlotTable.Slot187(config)), Module1.sb<string>(-1954548275)));
			}
			else if (status == SetupCheck.OperationStatus.Invalid)
			{
				report.Append(Flags.Holder06.Concat(Module1.rr<string>(-530585909), Flags.Group77.Item43(Registry.SlotTable.Slot187(config)), Module1.rp<string>(8527581)));
			}
		}

		// Detail pass for the Axle plugins. The Hub pass below follows the same shape.
		foreach (SetupCheck.PluginEntry plugin in Chassis.Axle(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			SetupCheck.OperationStatus status = StatusProbe.PluginStatus(plugin);
			if (status == SetupCheck.OperationStatus.Found)
			{
				report.Append(Flags.Holder06.Concat(Module1.rz<string>(-480331507), Flags.Group77.Item43(plugin), Module1.rn<string>(-1999703987)));
			}
			else if (status == SetupCheck.OperationStatus.Invalid)
			{
				report.Append(Flags.Holder06.Concat(Module1.rt<string>(-793397248), Flags.Group77.Item43(plugin), Module1.rv<string>(867)));
			}
		}

		foreach (SetupCheck.PluginEntry plugin in Chassis.Hub(config))
		{
			if (StatusProbe.PluginStatus(plugin) == default(SetupCheck.OperationStatus))
			{
				continue;
			}
			SetupCheck.OperationStatus status = StatusProbe.PluginStatus(plugin);
			if (status == SetupCheck.OperationStatus.Found)
			{
				report.Append(Flags.Holder06.Concat(Module1.rl<string>(-1314718332), Flags.Group77.Item43(plugin), Module1.sb<string>(-1954548275)));
			}
			else if (status == SetupCheck.OperationStatus.Invalid)
			{
				report.Append(Flags.Holder06.Concat(Module1.rv<string>(4896), Flags.Group77.Item43(plugin), Module1.rr<string>(-530581921)));
			}
		}

		// Closing text is added and the message box is shown only when the builder holds some
		// content. Because the call is awaited, the step after it runs only once that task
		// completes.
		if (report.Length > 0)
		{
			report.Append(Module1.rl<string>(-2059746147));
			await MessageBoxes.ShowTitledMessage(Module1.rl<string>(-1829885064), report.ToString(), MessageBoxButton.OK);
		}
		// Runs whether or not a message was shown. A delegate to this same method is passed with
		// HandlerStore.Current() to Member02, and its result is cast back to Func<SetupCheck,
		// Task>. The cast throws if Member02 returns anything else.
		Rudder.Pedal((Func<SetupCheck, Task>)Tags.Holder37.Member02(HandlerStore.Current(), new Func<SetupCheck, Task>(ReportCheckResultAsync)));
	}

	/// <summary>
	/// Pairs an ExportRequest with a row handler, so a single method can process rows with the
	/// request stored alongside.
	/// </summary>
	private sealed class RowWriter
	{
		/// <summary>
		/// Must be assigned before ProcessRowAsync runs, because that method passes this field to
		/// Ladder.Rung as it stands, null included.
		/// </summary>
		public ExportRequest Input;

		/// <summary>
		/// Awaits Ladder.Rung for the given row, so any exception from that call reaches whoever
		/// awaits this task.
		/// </summary>
		internal async Task ProcessRowAsync(AsyncWorkflow row)
		{
			await Ladder.Rung(row, Input);
		}
	}
}
