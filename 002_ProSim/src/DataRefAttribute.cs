/*
 * Marks a property with a name, an index and an enabled flag, all fixed at construction and
 * exposed read-only.
 */
using System;

[AttributeUsage(AttributeTargets.Property)]
internal class DataRefAttribute : Attribute
{
    private readonly string name;
    private readonly int index;
    private readonly bool isEnabled;

    internal string Name
    {
        get { return name; }
    }

    internal int Index
    {
        get { return index; }
    }

    internal bool IsEnabled
    {
        get { return isEnabled; }
    }

    /// <summary>
    /// If the optional arguments are omitted, index is -1 and isEnabled is false.
    /// </summary>
    internal DataRefAttribute(string name, int index = -1, bool isEnabled = false)
    {
        this.name = name;
        this.index = index;
        this.isEnabled = isEnabled;
    }
}
