using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class ReportPrinting
{
	private static async Task PrintReportAsync(CommandMessage document)
	{
		CommandMessage.ReportDocument report = (CommandMessage.ReportDocument)ConfigurationHost.ai.aqx.Invoke(document);
		mq.cuf.Invoke((CommandMessage.ReportSection)ConfigurationHost.ai.aqy.Invoke(report));
		mr.cug.Invoke((CommandMessage.ReportTitle)ConfigurationHost.ai.aqz.Invoke(report));
		StringBuilder builder = (StringBuilder)Platform.EncodingProvider.ata.Invoke();

		if (ms.cuh.Invoke(report).Count > 0)
		{
			Platform.bx.bjr.Invoke(builder, Module1.rn<string>(696184146));
			foreach (CommandMessage.ReportLine line in ms.cuh.Invoke(report))
			{
				if (mt.cuj.Invoke(line) == CommandMessage.ItemKind.Text)
				{
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rn<string>(696184240), Platform.ObjectAccess.bav.Invoke(line), Module1.rx<string>(-2037273657)));
				}
				else
				{
					Platform.bx.bjr.Invoke(builder, BitAccessors.kv.crx.Invoke(Module1.rj<string>(-854834499), Platform.aw.ayy.Invoke(line), Platform.ObjectAccess.bav.Invoke(line)));
				}
			}
			Platform.bx.bjr.Invoke(builder, Module1.rf<string>(-1056747382));
		}

		if (ms.cui.Invoke(report).Count > 0)
		{
			Platform.bx.bjr.Invoke(builder, Module1.rp<string>(-526033763));
			foreach (CommandMessage.ReportLine line in ms.cui.Invoke(report))
			{
				if (mt.cuj.Invoke(line) == CommandMessage.ItemKind.Text)
				{
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rh<string>(749729753), Platform.ObjectAccess.bav.Invoke(line), Module1.rl<string>(1342714423)));
				}
				else
				{
					Platform.bx.bjr.Invoke(builder, BitAccessors.kv.crx.Invoke(Module1.rx<string>(1635975268), Platform.aw.ayy.Invoke(line), Platform.ObjectAccess.bav.Invoke(line)));
				}
			}
			Platform.bx.bjr.Invoke(builder, Module1.rh<string>(749728198));
		}

		foreach (CommandMessage.ReportItem item in mu.cul.Invoke(report))
		{
			if (mt.cuk.Invoke(item) != default(CommandMessage.ItemKind))
			{
				switch (mt.cuk.Invoke(item))
				{
				case CommandMessage.ItemKind.Heading:
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rf<string>(945553060), Platform.ObjectAccess.baw.Invoke(item), Module1.rt<string>(-1597140580)));
					break;
				case CommandMessage.ItemKind.Number:
					Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rv<string>(-1903654657), Platform.aw.ayz.Invoke(item)));
					break;
				case CommandMessage.ItemKind.Text:
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rf<string>(-1607800130), Platform.ObjectAccess.baw.Invoke(item), Module1.rj<string>(-854831630)));
					break;
				case CommandMessage.ItemKind.Value:
					Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rv<string>(-1903654638), Platform.aw.ayz.Invoke(item)));
					break;
				}
				Platform.bx.bjr.Invoke(builder, Module1.rf<string>(-1056747382));
			}
		}

		foreach (CommandMessage.ReportItem item in mu.cum.Invoke(report))
		{
			if (mt.cuk.Invoke(item) != default(CommandMessage.ItemKind))
			{
				switch (mt.cuk.Invoke(item))
				{
				case CommandMessage.ItemKind.Heading:
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rn<string>(696164066), Platform.ObjectAccess.baw.Invoke(item), Module1.rl<string>(1342714423)));
					break;
				case CommandMessage.ItemKind.Number:
					Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rr<string>(712060965), Platform.aw.ayz.Invoke(item)));
					break;
				case CommandMessage.ItemKind.Text:
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rn<string>(696164032), Platform.ObjectAccess.baw.Invoke(item), Module1.rr<string>(2128239239)));
					break;
				case CommandMessage.ItemKind.Value:
					Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rf<string>(-833906029), Platform.aw.ayz.Invoke(item)));
					break;
				}
				Platform.bx.bjr.Invoke(builder, Module1.rf<string>(-1056747382));
			}
		}

		if (mt.cuk.Invoke(ConfigurationHost.ai.ara.Invoke(report)) != default(CommandMessage.ItemKind))
		{
			switch (mt.cuk.Invoke(ConfigurationHost.ai.ara.Invoke(report)))
			{
			case CommandMessage.ItemKind.Heading:
				Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rr<string>(-2017142967), Platform.ObjectAccess.baw.Invoke(ConfigurationHost.ai.ara.Invoke(report)), Module1.rt<string>(-1597140580)));
				break;
			case CommandMessage.ItemKind.Number:
				Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rf<string>(-882362505), Platform.aw.ayz.Invoke(ConfigurationHost.ai.ara.Invoke(report))));
				break;
			case CommandMessage.ItemKind.Text:
				Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rt<string>(-1597136888), Platform.ObjectAccess.baw.Invoke(ConfigurationHost.ai.ara.Invoke(report)), Module1.rv<string>(-1903657988)));
				break;
			case CommandMessage.ItemKind.Value:
				Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rv<string>(-1903654512), Platform.aw.ayz.Invoke(ConfigurationHost.ai.ara.Invoke(report))));
				break;
			}
			Platform.bx.bjr.Invoke(builder, Module1.rn<string>(696182717));
		}

		if (mt.cuk.Invoke(ConfigurationHost.ai.öàqeØ.Invoke(report)) != default(CommandMessage.ItemKind))
		{
			switch (mt.cuk.Invoke(ConfigurationHost.ai.öàqeØ.Invoke(report)))
			{
			case CommandMessage.ItemKind.Heading:
				Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rn<string>(696163920), Platform.ObjectAccess.baw.Invoke(ConfigurationHost.ai.öàqeØ.Invoke(report)), Module1.rh<string>(749730588)));
				break;
			case CommandMessage.ItemKind.Number:
				Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rl<string>(1351759991), Platform.aw.ayz.Invoke(ConfigurationHost.ai.öàqeØ.Invoke(report))));
				break;
			case CommandMessage.ItemKind.Text:
				Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rp<string>(-1582271796), Platform.ObjectAccess.baw.Invoke(ConfigurationHost.ai.öàqeØ.Invoke(report)), Module1.rl<string>(1342714423)));
				break;
			case CommandMessage.ItemKind.Value:
				Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rl<string>(1623904756), Platform.aw.ayz.Invoke(ConfigurationHost.ai.öàqeØ.Invoke(report))));
				break;
			}
			Platform.bx.bjr.Invoke(builder, Module1.rl<string>(2052474941));
		}

		foreach (CommandMessage.ReportItem item in mu.cun.Invoke(report))
		{
			if (mt.cuk.Invoke(item) != default(CommandMessage.ItemKind))
			{
				switch (mt.cuk.Invoke(item))
				{
				case CommandMessage.ItemKind.Heading:
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rh<string>(749726008), Platform.ObjectAccess.baw.Invoke(item), Module1.rx<string>(-2037273657)));
					break;
				case CommandMessage.ItemKind.Number:
					Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rh<string>(749725984), Platform.aw.ayz.Invoke(item)));
					break;
				case CommandMessage.ItemKind.Text:
					Platform.bx.bjr.Invoke(builder, o.gn.cff.Invoke(Module1.rh<string>(749725996), Platform.ObjectAccess.baw.Invoke(item), Module1.rh<string>(749730588)));
					break;
				case CommandMessage.ItemKind.Value:
					Platform.bx.bjr.Invoke(builder, PacketHelper.cx.bsu.Invoke(Module1.rp<string>(1839189954), Platform.aw.ayz.Invoke(item)));
					break;
				}
				Platform.bx.bjr.Invoke(builder, Module1.rv<string>(-1903656234));
			}
		}

		if (Platform.aw.aza.Invoke(builder) > 0)
		{
			await hi.cih.Invoke(Module1.rl<string>(-2063232118), Platform.ObjectAccess.azq.Invoke(builder), MessageBoxButton.OK);
		}

		mw.cuq.Invoke((Func<CommandMessage, Task>)q.ex.bym.Invoke(mv.cup(), new Func<CommandMessage, Task>(PrintReportAsync)));
	}

	internal static CommandMessage.ReportSection Section
	{
		get
		{
			return section;
		}
		set
		{
			section = value;
		}
	}

	internal static CommandMessage.ReportTitle Title
	{
		get
		{
			return title;
		}
		set
		{
			title = value;
		}
	}

	private static CommandMessage.ReportSection section;

	private static CommandMessage.ReportTitle title;

	private sealed class ItemSaver
	{
		internal async Task SaveItemAsync(UdpTransport context)
		{
			await mp.cue.Invoke(context, item);
		}

		public AccessFlags item;
	}
}
