/*
 * Attribute for properties carrying a name, an index defaulting to -1 and a required flag
 * defaulting to false, all fixed at construction and exposed read-only.
 */
using System;

[AttributeUsage(AttributeTargets.Property)]
internal class PropertyMetaAttribute : Attribute
{
    private readonly string name;

    private readonly int index;

    private readonly bool required;

    internal string Name => name;

    internal int Index => index;

    internal bool Required => required;

    internal PropertyMetaAttribute(string name, int index = -1, bool required = false)
    {
        this.name = name;
        this.index = index;
        this.required = required;
    }
}
