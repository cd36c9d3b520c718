/*
 * A XAML markup extension that takes a space-separated list of style resource keys and returns a
 * new Style whose BasedOn is set from the styles those keys resolve to. Each key is resolved as a
 * static resource during ProvideValue, so every key must be reachable from where the extension is
 * used.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace WelraNia.Common
{
    [MarkupExtensionReturnType(typeof(Style))]
    public class MultiStyleExtension : MarkupExtension
    {
        public MultiStyleExtension(string resourceNames)
        {
            // A null or all-space list is rejected at construction, before any lookup happens.
            if (resourceNames == null)
                throw new ArgumentException("please provide resource name(s)");
            _resourceNames = resourceNames.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (_resourceNames.Length == 0)
                throw new ArgumentException("please provide resource name(s)");
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var res = new Style();
            var names = _resourceNames;
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                Style style = new StaticResourceExtension(name).ProvideValue(serviceProvider) as Style;
                // A resource found under the key that is not a Style fails here.
                if (style == null)
                    throw new InvalidOperationException(String.Format("can't find resource {0} named {1}", typeof(Style).Name, name));
                res.BasedOn = style;
            }

            return res;
        }

        private string[] _resourceNames;
    }
}
