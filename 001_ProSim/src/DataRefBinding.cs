using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ProSimSDK;

/// <summary>
/// Base for one typed simulator value: Bind subscribes once, and each typed getter refreshes its
/// cache from Reference.value when a reading exists.
/// </summary>
internal abstract class DataRefBinding
{
	private protected const int MaxItems = 50;

	private protected bool isSubscribed;

	internal abstract int Size { get; }

	internal bool IsSubscribed => this.isSubscribed;

	internal string Name
	{
		get
		{
			return this.name;
		}
		private protected set
		{
			this.name = value;
		}
	}

	private DataRef reference;

	internal DataRef Reference
	{
		get
		{
			return this.reference;
		}
		private protected set
		{
			this.reference = value;
		}
	}

	internal abstract void Bind(DataRefDescription description, ProSimConnect connection);

	/// <summary>
	/// False for a binding whose attribute marks it optional; set with Name by ComputeTotalSize.
	/// </summary>
	internal bool IsRequired { get; private set; }

	private DataRefDescription description;

	/// <summary>
	/// The description the binding was attached with; null while no server data ref matched it.
	/// </summary>
	internal DataRefDescription GetDescription()
	{
		return this.description;
	}

	internal void Attach(DataRefDescription description, ProSimConnect connection)
	{
		this.description = description;
		this.Bind(description, connection);
	}

	/// <summary>
	/// Fills Name with b only while it is still empty, so a name already set by ComputeTotalSize is
	/// kept.
	/// </summary>
	internal void InitializeUnits(string b)
	{
		if (this.Name == string.Empty)
		{
			this.Name = b;
		}
	}

	/// <summary>
	/// Sets each binding's Name from its ValueBindingAttribute and sums sizes; a declared Length is used
	/// instead of Size, and a Length of zero or less adds nothing. Example: a ByteValueBinding plus a
	/// DoubleValueBinding with no Length give 1 + 8 = 9.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int ComputeTotalSize(Type b, object instance)
	{
		int num = 0;
		PropertyInfo[] array = b.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		int index = 0;
		while (index < array.Length)
		{
			PropertyInfo property = array[index];
			DataRefBinding binding = property.GetValue(instance) as DataRefBinding;
			if (binding != null)
			{
				// A binding property without ValueBindingAttribute makes attribute null and this
				// throws.
				ValueBindingAttribute attribute = property.GetCustomAttribute<ValueBindingAttribute>();
				string text = attribute.Name;
				binding.Name = text;
				binding.IsRequired = !attribute.IsOptional;
				if (attribute.HasLength)
				{
					int num2 = attribute.Length;
					if (num2 > 0)
					{
						num += num2;
					}
				}
				else
				{
					num += binding.Size;
				}
			}
			index++;
		}
		return num;
	}

	/// <summary>
	/// Maps attribute names to bindings; Add throws if two properties share a name.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Dictionary<string, DataRefBinding> BuildBindingMap(Type b, object instance)
	{
		Dictionary<string, DataRefBinding> dictionary = new Dictionary<string, DataRefBinding>();
		PropertyInfo[] array = b.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		int index = 0;
		while (index < array.Length)
		{
			PropertyInfo property = array[index];
			DataRefBinding value = property.GetValue(instance) as DataRefBinding;
			if (value != null)
			{
				string key = property.GetCustomAttribute<ValueBindingAttribute>().Name;
				dictionary.Add(key, value);
			}
			index++;
		}
		return dictionary;
	}

	/// <summary>
	/// Subscribed by every Bind but does nothing, since getters read Reference.value directly.
	/// </summary>
	private protected void OnDataChanged(DataRef b)
	{
	}

	private string name = string.Empty;
}
