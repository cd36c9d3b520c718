/*
 * Carries a name, a precision and a read-only flag as an attribute that can be placed only on
 * properties.
 */
using System;

[AttributeUsage(AttributeTargets.Property)]
internal class DataRefAttribute : Attribute
{
	internal string Name
	{
		get
		{
			return name;
		}
	}

	internal int Precision
	{
		get
		{
			return precision;
		}
	}

	internal bool IsReadOnly
	{
		get
		{
			return isReadOnly;
		}
	}

	/// <summary>
	/// Precision is -1 and isReadOnly false unless the caller passes them; none can change after
	/// construction.
	/// </summary>
	internal DataRefAttribute(string name, int precision = -1, bool isReadOnly = false)
	{
		this.name = name;
		this.precision = precision;
		this.isReadOnly = isReadOnly;
	}

	private readonly string name;

	private readonly int precision;

	private readonly bool isReadOnly;
}
