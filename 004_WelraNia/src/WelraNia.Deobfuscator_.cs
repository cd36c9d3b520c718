using System;
using System.Text;

internal class DeviceInput {
	private const int NameLength = 12;

	private const int TagLength = 1;

	private const int IndexLength = 4;

	private DeviceInput.FieldTag tag;

	private int index;

	private DeviceInput.FlagSection flag;

	private DeviceInput.Int16Section shortSection;

	private DeviceInput.ByteCodeSection byteCodes;

	private DeviceInput.Int32Section intValue;

	private DeviceInput.Int32Payload payload;

	private DeviceInput.Int32Value marker;

	internal string Name
	{
		get
		{
			return this.name;
		}
		private set
		{
			this.name = value;
		}
	}

	internal DeviceInput.FieldTag Tag
	{
		get
		{
			return this.tag;
		}
		set
		{
			this.tag = value;
		}
	}

	internal int Index
	{
		get
		{
			return this.index;
		}
		set
		{
			this.index = value;
		}
	}

	internal DeviceInput.FlagSection Flag
	{
		get
		{
			return this.flag;
		}
		set
		{
			this.flag = value;
		}
	}

	internal DeviceInput.Int16Section Short
	{
		get
		{
			return this.shortSection;
		}
		set
		{
			this.shortSection = value;
		}
	}

	internal DeviceInput.ByteCodeSection ByteCodes
	{
		get
		{
			return this.byteCodes;
		}
		set
		{
			this.byteCodes = value;
		}
	}

	internal DeviceInput.Int32Section IntValue
	{
		get
		{
			return this.intValue;
		}
		set
		{
			this.intValue = value;
		}
	}

	internal DeviceInput.Int32Payload Payload
	{
		get
		{
			return this.payload;
		}
		set
		{
			this.payload = value;
		}
	}

	internal DeviceInput.Int32Value Marker
	{
		get
		{
			return this.marker;
		}
		set
		{
			this.marker = value;
		}
	}

	
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal DeviceInput Input(byte[] b)
	{
		int d = 4;
		this.Name = Encoding.ASCII.GetString(b, d, NameLength).Trim(new char[1]).Trim();
		d += NameLength;
		this.Tag = (DeviceInput.FieldTag)b[d];
		d += TagLength;
		this.Index = BitConverter.ToInt32(b, d);
		d += IndexLength;
		switch (this.Tag)
		{
		case DeviceInput.FieldTag.Flag:
			this.Flag = new DeviceInput.FlagSection(b, ref d);
			break;
		case DeviceInput.FieldTag.Short:
			this.Short = new DeviceInput.Int16Section(b, ref d);
			break;
		case DeviceInput.FieldTag.ByteCodes:
			this.ByteCodes = new DeviceInput.ByteCodeSection(b, ref d);
			break;
		case DeviceInput.FieldTag.IntValue:
			this.IntValue = new DeviceInput.Int32Section(b, ref d);
			break;
		case DeviceInput.FieldTag.Payload:
			this.Payload = new DeviceInput.Int32Payload(b, ref d);
			break;
		case DeviceInput.FieldTag.Marker:
			this.Marker = new DeviceInput.Int32Value(b, ref d);
			break;
		}
		return this;
	}

	private string name = string.Empty;

	
	internal class FlagSection
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal FlagSection(byte[] b, ref int d)
		{
			this.Presence = (DeviceInput.FlagSection.FlagValue)b[d];
			d++;
		}

		internal const int Version = 1;

		private DeviceInput.FlagSection.FlagValue presence;

		
		internal enum FlagValue : byte
		{
			
			Enabled = 1,
			
			Disabled = 0
		}

		
		internal DeviceInput.FlagSection.FlagValue Presence
		{
			get
			{
				return this.presence;
			}
			set
			{
				this.presence = value;
			}
		}
	}

	
	internal class Int16Section
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Int16Section(byte[] b, ref int d)
		{
			this.Value = BitConverter.ToInt16(b, d);
			d += 2;
		}

		internal const int ByteSize = 2;

		private short value;

		
		internal short Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
	}

	
	internal class ByteCodeSection
	{
		
		internal enum ByteCode : byte
		{
			
			Idle,
			
			Active,
			
			Closed
		}

		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ByteCodeSection(byte[] b, ref int d)
		{
			this.Code = (DeviceInput.ByteCodeSection.ByteCode)b[d];
			d++;
		}

		internal const int ByteSize = 1;

		private DeviceInput.ByteCodeSection.ByteCode code;

		
		internal DeviceInput.ByteCodeSection.ByteCode Code
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
			}
		}
	}

	
	internal class Int32Section
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Int32Section(byte[] b, ref int d)
		{
			this.Value = BitConverter.ToInt32(b, d);
			d += 4;
		}

		internal const int ByteSize = 4;

		private int value;

		
		internal int Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
	}

	
	internal class Int32Payload
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Int32Payload(byte[] b, ref int d)
		{
			this.Value = BitConverter.ToInt32(b, d);
			d += 4;
		}

		internal const int ByteSize = 4;

		private int value;

		
		internal int Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
	}

	
	internal class Int32Value
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal Int32Value(byte[] b, ref int d)
		{
			this.Value = BitConverter.ToInt32(b, d);
			d += 4;
		}

		internal const int ByteSize = 4;

		private int value;

		
		internal int Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
	}

	
	internal enum FieldTag : byte
	{
		
		None,
		
		Flag,
		
		Short,
		
		ByteCodes,
		
		IntValue,
		
		Payload,
		
		Marker
	}
}
