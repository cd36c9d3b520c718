using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace WelraNia.Common
{
    public static class StyleExtensionMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Merge(this Style style1, Style style2)
        {
            if (style1 == null)
            {
                throw new Exception("Style 1 cannot be null");
            }
            if (style2 == null)
            {
                throw new Exception("Style 2 cannot be null");
            }

            // Take over the more specific target type
            if (style1.TargetType.IsAssignableFrom(style2.TargetType))
            {
                style1.TargetType = style2.TargetType;
            }

            // Take over the base style if needed
            if (style2.BasedOn != null)
            {
                style1.BasedOn = style2.BasedOn;
            }

            // Merge inner style setters
            foreach (var setter in style2.Setters)
            {
                style1.Setters.Add(setter);
            }

            // Merge inner style triggers
            foreach (var trigger in style2.Triggers)
            {
                style1.Triggers.Add(trigger);
            }

            // Add all Style2 resources to Style1
            foreach (object resource in style2.Resources.Keys)
            {
                style1.Resources[resource] = style2.Resources[resource];
            }
        }
    }
}
