/*
 * Base for typed bindings to simulator data references, plus reflection helpers that walk an owner
 * object's properties holding bindings. GetTotalSize names each binding from its
 * PropertyMetaAttribute and sums their sizes, while GetBindings maps the same bindings by name.
 * Subclasses build their reference in Subscribe from DisplayName, which is only filled once
 * GetTotalSize has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

internal abstract class DataRefBinding
{
	private string displayName;
	private protected const int UpdateInterval = 50;
	private protected bool isSubscribed;
	private ProSimSDK.DataRef dataReference;
	internal abstract int Size
	{
		get;
	}
	internal abstract void Subscribe(ProSimSDK.DataRefDescription description, ProSimSDK.ProSimConnect connection);
	internal bool IsSubscribed
	{
		get
		{
			return isSubscribed;
		}
	}
	internal string DisplayName
	{
		get
		{
			return displayName;
		}
		private protected set
		{
			displayName = value;
		}
	}
	internal ProSimSDK.DataRef DataReference
	{
		get
		{
			return dataReference;
		}
		private protected set
		{
			dataReference = value;
		}
	}
	protected DataRefBinding()
	{
		displayName = string.Empty;
	}
	internal void SetDefaultName(string name)
	{
		// Only an empty name is replaced, so the first name assigned sticks and later calls have
		// no effect.
		if (DisplayName == string.Empty)
		{
			DisplayName = name;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetTotalSize(Type type, object owner)
	{
		int total = 0;
		PropertyInfo[] properties = type.GetProperties((BindingFlags)Module1.ex<int>(-1570505131));
		for (int i = 0; i < properties.Length; i++)
		{
			PropertyInfo property = properties[i];
			DataRefBinding binding = property.GetValue(owner) as DataRefBinding;
			if (binding == null)
			{
				continue;
			}
			PropertyMetaAttribute attribute = property.GetCustomAttribute<PropertyMetaAttribute>();
			string name = attribute.Name;
			binding.SetDefaultName(name);
			// Ignored properties still receive their name but add nothing to the total.
			if (!attribute.IsIgnored)
			{
				int size = attribute.Size;
				// A positive attribute size overrides the binding's own size: a DoubleBinding
				// marked 16 adds 16, while unmarked (0) it adds its own 8.
				if (size > 0)
				{
					total += size;
				}
				else
				{
					total += binding.Size;
				}
			}
		}
		return total;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Dictionary<string, DataRefBinding> GetBindings(Type type, object owner)
	{
		Dictionary<string, DataRefBinding> bindings = new Dictionary<string, DataRefBinding>();
		PropertyInfo[] properties = type.GetProperties((BindingFlags)Module1.fb<int>(768867294));
		for (int i = 0; i < properties.Length; i++)
		{
			PropertyInfo property = properties[i];
			DataRefBinding binding = property.GetValue(owner) as DataRefBinding;
			if (binding == null)
			{
				continue;
			}
			string name = property.GetCustomAttribute<PropertyMetaAttribute>().Name;
			// Keys come from the attribute name; two properties with the same name make Add throw.
			bindings.Add(name, binding);
		}
		return bindings;
	}
	private protected void OnDataChange(ProSimSDK.DataRef dataRef)
	{
	}
}
