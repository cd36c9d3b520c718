/*
 * Provides the base for bindings that wrap a ProSim DataRef, plus reflection helpers that scan an
 * object's properties for binding values. CountDataRefs adds up a size for each binding property,
 * and MapDataRefs builds a name-to-binding lookup from the same properties. Subclasses set
 * subscribed once their Subscribe has finished registering.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ProSimSDK;

internal abstract class DataRefBinding
{
	private protected const int DefaultLimit = 50;

	/// <summary>
	/// Subclasses set this at the end of Subscribe, and outside code reads it through IsSubscribed.
	/// </summary>
	private protected bool subscribed;

	internal bool IsSubscribed => subscribed;

	internal string Label { get; private protected set; } = string.Empty;

	internal abstract int DataSize
	{
		get;
	}

	internal DataRef Reference { get; private protected set; }

	internal abstract void Subscribe(DataRefDescription description, ProSimConnect connection);

	internal void InitializeLabel(string label)
	{
		if (ConnectionLog.lw(DataRefResolver.oh(this), string.Empty))
		{
			br.ok(this, label);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int CountDataRefs(Type type, object instance)
	{
		int total = 0;
		PropertyInfo[] properties = bs.om(type, (BindingFlags)Module1.es<int>(-429689809));
		for (int index = 0; index < properties.Length; index++)
		{
			PropertyInfo property = properties[index];
			DataRefBinding binding = bt.oo(property, instance) as DataRefBinding;
			if (binding == null)
			{
				// A property whose value is null or is not a binding is skipped and adds nothing
				// to the total.
				continue;
			}
			DataRefAttribute attribute = property.GetCustomAttribute<DataRefAttribute>();
			string label = DataRefResolver.oi(attribute);
			br.ol(binding, label);
			if (StatePredicates.nq(attribute))
			{
				int size = HandleMetrics.ks(attribute);
				// A result of zero or less falls through to the binding-based count below, so the
				// property still adds to the total.
				if (size > 0)
				{
					total += size;
					continue;
				}
			}
			total += HandleMetrics.kt(binding);
		}
		return total;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Dictionary<string, DataRefBinding> MapDataRefs(Type type, object instance)
	{
		Dictionary<string, DataRefBinding> dictionary = new Dictionary<string, DataRefBinding>();
		PropertyInfo[] properties = bs.om(type, (BindingFlags)Module1.fk<int>(1212963826));
		for (int index = 0; index < properties.Length; index++)
		{
			PropertyInfo property = properties[index];
			DataRefBinding binding = bt.oo(property, instance) as DataRefBinding;
			if (binding != null)
			{
				string name = DataRefResolver.oi(property.GetCustomAttribute<DataRefAttribute>());
				// Add throws on a duplicate key, so if two properties resolve to the same name the
				// whole mapping fails.
				dictionary.Add(name, binding);
			}
		}
		return dictionary;
	}

	/// <summary>
	/// Subclasses pass this as the change callback. It does nothing, so the byte binding sees new
	/// data only on its next Value read.
	/// </summary>
	private protected void OnDataChanged(DataRef dataRef)
	{
	}
}
