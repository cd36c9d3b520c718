using System;
using System.Text;

internal class FieldRecord {
	private const int NameLength = 12;

	private const int TagLength = 1;

	private const int IndexLength = 4;

	private FieldRecord.FieldTag tag;

	private int index;

	private FieldRecord.FlagSection flag;

	private FieldRecord.Int16Section shortSection;

	private FieldRecord.ByteCodeSection byteCodes;

	private FieldRecord.Int32Section intValue;

	private FieldRecord.Int32Payload payload;

	private FieldRecord.Int32Value marker;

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

	internal FieldRecord.FieldTag Tag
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

	internal FieldRecord.FlagSection Flag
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

	internal FieldRecord.Int16Section Short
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

	internal FieldRecord.ByteCodeSection ByteCodes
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

	internal FieldRecord.Int32Section IntValue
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

	internal FieldRecord.Int32Payload Payload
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

	internal FieldRecord.Int32Value Marker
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
	internal FieldRecord Parse(byte[] b)
	{
		int d = 4;
		this.Name = Encoding.ASCII.GetString(b, d, NameLength).Trim(new char[1]).Trim();
		d += NameLength;
		this.Tag = (FieldRecord.FieldTag)b[d];
		d += TagLength;
		this.Index = BitConverter.ToInt32(b, d);
		d += IndexLength;
		switch (this.Tag)
		{
		case FieldRecord.FieldTag.Flag:
			this.Flag = new FieldRecord.FlagSection(b, ref d);
			break;
		case FieldRecord.FieldTag.Short:
			this.Short = new FieldRecord.Int16Section(b, ref d);
			break;
		case FieldRecord.FieldTag.ByteCodes:
			this.ByteCodes = new FieldRecord.ByteCodeSection(b, ref d);
			break;
		case FieldRecord.FieldTag.IntValue:
			this.IntValue = new FieldRecord.Int32Section(b, ref d);
			break;
		case FieldRecord.FieldTag.Payload:
			this.Payload = new FieldRecord.Int32Payload(b, ref d);
			break;
		case FieldRecord.FieldTag.Marker:
			this.Marker = new FieldRecord.Int32Value(b, ref d);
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
			this.Presence = (FieldRecord.FlagSection.FlagValue)b[d];
			d++;
		}

		internal const int Version = 1;

		private FieldRecord.FlagSection.FlagValue presence;

		
		internal enum FlagValue : byte
		{
			
			Enabled = 1,
			
			Disabled = 0
		}

		
		internal FieldRecord.FlagSection.FlagValue Presence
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
			this.Code = (FieldRecord.ByteCodeSection.ByteCode)b[d];
			d++;
		}

		internal const int ByteSize = 1;

		private FieldRecord.ByteCodeSection.ByteCode code;

		
		internal FieldRecord.ByteCodeSection.ByteCode Code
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
