using System.Collections.Concurrent;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.IO.Packaging;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Panel = System.Windows.Controls.Panel;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

#nullable enable
internal partial class AsyncWorkflow
{
	/// <summary>
	/// Every entry point below follows this pattern: fill a fresh state machine with the owner and
	/// arguments, start it, then return its task. The body runs in the state machine type named in
	/// the attribute.
	/// </summary>
	[AsyncStateMachine(typeof (ValidateStateMachine))]
	internal Task ProcessRequestAsync(
  SignedRecord input)
	{
		// Fields not assigned below stay at their default, zero or null.
		ValidateStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Input = input;
		// -1 means "not started or running". The body reads State to pick where to resume, so it
		// must be set before Start.
		stateMachine.State = -1;
		// Start runs the body on the calling thread until its first await that has not finished.
		// The struct goes by ref so the builder keeps this same copy when it suspends, so every
		// field must be set before this call.
		stateMachine.Builder.Start<ValidateStateMachine>(ref stateMachine);
		// Exceptions thrown inside the body end up on this task rather than being thrown here, so
		// callers see failures only by awaiting it.
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (LoadStateMachine))]
	internal Task ProcessResponseAsync(
  ResponsePacket input)
	{
		LoadStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Input = input;
		stateMachine.State = -1;
		stateMachine.Builder.Start<LoadStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (CloseStateMachine))]
	internal Task SendMessageAsync(
  ReportCodec input)
	{
		CloseStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Input = input;
		stateMachine.State = -1;
		stateMachine.Builder.Start<CloseStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (SaveStateMachine))]
	internal Task ReadHeaderAsync(
  PacketWriter input)
	{
		SaveStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Input = input;
		stateMachine.State = -1;
		stateMachine.Builder.Start<SaveStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (DeleteStateMachine))]
	internal Task ValidateInputAsync(
  PacketBuilder input)
	{
		DeleteStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Input = input;
		stateMachine.State = -1;
		stateMachine.Builder.Start<DeleteStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (UpdateStateMachine))]
	internal Task UpdateAsync(
  UpdatePacket input)
	{
		UpdateStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Input = input;
		stateMachine.State = -1;
		stateMachine.Builder.Start<UpdateStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (SendPacketStateMachine2))]
	internal Task ConnectAsync(
  ConnectionHandle handle)
	{
		SendPacketStateMachine2 stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Handle = handle;
		stateMachine.State = -1;
		stateMachine.Builder.Start<SendPacketStateMachine2>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (ResetTimestampStateMachine))]
	internal Task DisconnectAsync(bool isEnabled = true)
	{
		ResetTimestampStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		// Defaults to true when the caller passes no argument.
		stateMachine.IsEnabled = isEnabled;
		stateMachine.State = -1;
		stateMachine.Builder.Start<ResetTimestampStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (NotifyMachine))]
	internal Task ReconnectAsync(bool enabled)
	{
		NotifyMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Enabled = enabled;
		stateMachine.State = -1;
		stateMachine.Builder.Start<NotifyMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (SendPacketStateMachine))]
	internal Task SaveRecordAsync(
  string footer,
  string title,
  string body)
	{
		SendPacketStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		// The three strings are stored as given. Any null or empty check happens inside the state
		// machine, not here.
		stateMachine.Footer = footer;
		stateMachine.Title = title;
		stateMachine.Body = body;
		stateMachine.State = -1;
		stateMachine.Builder.Start<SendPacketStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (EntryWriteStateMachine))]
	internal Task UpdateRecordAsync(
  string lookupKey,
  int firstHeaderValue,
  int offset,
  int checksum,
  string filePath)
	{
		EntryWriteStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.LookupKey = lookupKey;
		stateMachine.FirstHeaderValue = firstHeaderValue;
		stateMachine.Offset = offset;
		stateMachine.Checksum = checksum;
		stateMachine.FilePath = filePath;
		stateMachine.State = -1;
		stateMachine.Builder.Start<EntryWriteStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (WaitForTaskStateMachine))]
	internal Task StartListeningAsync()
	{
		WaitForTaskStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start<WaitForTaskStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (CompletionStateMachine))]
	internal Task StopListeningAsync()
	{
		CompletionStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start<CompletionStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (ProcessRequestStateMachine))]
	internal Task ResetStateAsync()
	{
		ProcessRequestStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start<ProcessRequestStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (FlushStateMachine))]
	internal Task FlushAsync()
	{
		FlushStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start<FlushStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (WritePacketStateMachine))]
	public Task SendTextAsync(
  string name)
	{
		WritePacketStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.Name = name;
		stateMachine.State = -1;
		stateMachine.Builder.Start<WritePacketStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowErrorMessage(
  ErrorKind errorKind)
	{
		string text;
		string text2;
		// Only Connection, Send and Receive show a dialog. Any other kind returns without showing
		// anything.
		switch (errorKind)
		{
			case ErrorKind.Connection:
				text = Module1.rt<string>(-793397304);
				text2 = Module1.rn<string>(-1999708166);
				break;
			case ErrorKind.Send:
				text = Module1.rz<string>(-480331594);
				text2 = Module1.rv<string>(4955);
				break;
			case ErrorKind.Receive:
				text = Module1.rr<string>(-530586060);
				text2 = Module1.rv<string>(5012);
				break;
			default:
				return;
		}

		// Reached only for the three handled kinds, so both strings are always assigned here. The
		// dialog offers a single OK button.
		MessageBoxes.ShowTitledMessage(text, text2, MessageBoxButton.OK);
	}

	[AsyncStateMachine(typeof (ReceiveDatagramStateMachine))]
	private Task ReceiveDatagramAsync()
	{
		ReceiveDatagramStateMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start<ReceiveDatagramStateMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[AsyncStateMachine(typeof (StartMachine))]
	private Task RunLoopAsync()
	{
		StartMachine stateMachine = default;
		stateMachine.Builder = BuilderFactory.Create();
		stateMachine.Owner = this;
		stateMachine.State = -1;
		stateMachine.Builder.Start<StartMachine>(ref stateMachine);
		return stateMachine.Builder.Task;
	}

	[StructLayout(LayoutKind.Auto)]
	private partial struct ReceiveDatagramStateMachine : IAsyncStateMachine
	{
		/// <summary>
		/// Holds the resume point between awaits. -1 while running, and it changes as the body
		/// suspends and finishes.
		/// </summary>
		public int State;

		public AsyncTaskMethodBuilder Builder;

		public AsyncWorkflow Owner;

		/// <summary>
		/// Kept as a field so the pending receive survives a suspension and can be read when the
		/// body resumes.
		/// </summary>
		private TaskAwaiter<UdpReceiveResult> receiveAwaiter;

		/// <summary>
		/// A separate awaiter for a plain Task step that yields no result.
		/// </summary>
		private TaskAwaiter completionAwaiter;
	}
}
