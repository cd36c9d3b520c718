/// <summary>
/// Marks a property with the data name it binds to.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Property)]
internal class ValueBindingAttribute : System.Attribute {
	private readonly string _name;

	private readonly int _interval;

	private readonly bool _isOptional;

	internal string Name => _name;

	internal int Interval => _interval;

	internal bool IsOptional => _isOptional;

	/// <summary>
	/// The interval argument carries the declared wire size; -1 leaves the binding's own size.
	/// </summary>
	internal bool HasLength => _interval != -1;

	internal int Length => _interval;

	/// <summary>
	/// An interval of -1 and isOptional false are the defaults when they are omitted.
	/// </summary>
	internal ValueBindingAttribute(string name, int interval = -1, bool isOptional = false) {
		_name = name;
		_interval = interval;
		_isOptional = isOptional;
	}
}
