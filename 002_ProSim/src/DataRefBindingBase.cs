/*
 * Base for typed data ref bindings. It keeps the name, the DataRef source and the subscribed flag
 * that derived CreateSubscription methods check and set. The static helpers scan an owner object's
 * public instance properties by reflection. They name each binding from its DataRefAttribute and
 * then either sum the sizes or build a lookup by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ProSimSDK;

internal abstract class DataRefBindingBase
{
	private protected const int DefaultLimit = 50;

	private protected bool subscribed;

	private string _dataRef01Description = string.Empty;

	private DataRef _dataRef01;

	internal bool IsSubscribed => subscribed;

	internal string DataRefName
	{
		get
		{
			return _dataRef01Description;
		}
		private protected set
		{
			_dataRef01Description = value;
		}
	}

	internal DataRef Source
	{
		get
		{
			return _dataRef01;
		}
		private protected set
		{
			_dataRef01 = value;
		}
	}

	internal abstract int ValueSize { get; }

	/// <summary>
	/// Only fills an unset name; an existing name, including one assigned by GetTotalValueSize, is
	/// kept.
	/// </summary>
	internal void ApplyName(string activationDataRef)
	{
		if (DataRefName == string.Empty)
		{
			DataRefName = activationDataRef;
		}
	}

	internal abstract void CreateSubscription(DataRefDescription dataRefDescription, ProSimConnect pConnect);

	/// <summary>
	/// Every public property holding a binding must carry DataRefAttribute, which also overwrites
	/// the binding's name. Active entries add the attribute's positive TimeoutWaitForRetry result,
	/// or else the binding's ValueSize. For example, an active bool and an active double with no
	/// positive override give 1 + 8 = 9.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetTotalValueSize(Type type, object instance)
	{
		int num = 0;
		PropertyInfo[] array = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
		for (int i = 0; i < array.Length; i++)
		{
			PropertyInfo property = array[i];
			if (!(property.GetValue(instance, null) is DataRefBindingBase binding))
			{
				continue;
			}
			DataRefAttribute attribute = property.GetCustomAttribute<DataRefAttribute>();
			string dataRefName = attribute.DataRef01Description;
			binding.DataRefName = dataRefName;
			if (attribute.IsActive)
			{
				int size = attribute.TimeoutWaitForRetry();
				if (size > 0)
				{
					num += size;
				}
				else
				{
					num += binding.ValueSize;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Keys by attribute description. Dictionary.Add throws if two properties share one, and a
	/// binding property without the attribute also throws.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Dictionary<string, DataRefBindingBase> MapBindings(Type type, object instance)
	{
		Dictionary<string, DataRefBindingBase> dictionary = new Dictionary<string, DataRefBindingBase>();
		PropertyInfo[] array = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
		for (int i = 0; i < array.Length; i++)
		{
			PropertyInfo property = array[i];
			DataRefBindingBase binding = property.GetValue(instance, null) as DataRefBindingBase;
			if (binding != null)
			{
				string dataRefName = property.GetCustomAttribute<DataRefAttribute>().DataRef01Description;
				dictionary.Add(dataRefName, binding);
			}
		}
		return dictionary;
	}

	private protected void OnDataChanged(DataRef dataRef)
	{
	}
}
