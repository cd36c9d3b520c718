/*
 * Attribute for properties that carries a binding name, an index defaulting to -1 and a flag
 * defaulting to false, exposed read-only.
 */
using System;

[AttributeUsage(AttributeTargets.Property)]
internal class BindingAttribute : Attribute
{
	private readonly string name;

	private readonly int index;

	private readonly bool flag;

	internal string BindingName => name;

	internal int BindingIndex => index;

	internal bool BindingFlag => flag;

	internal BindingAttribute(string name, int index = -1, bool flag = false)
	{
		this.name = name;
		this.index = index;
		this.flag = flag;
	}
}
