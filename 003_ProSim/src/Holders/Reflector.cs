using System;
using System.Collections.Generic;

// Proxy holder (missing class of the project): the name -> data point map of a model.
internal static class Reflector
{
    internal static Dictionary<string, DataPoint> MapByAttributeName(Type type, object instance) => DataPoint.MapByAttributeName(type, instance);
}
