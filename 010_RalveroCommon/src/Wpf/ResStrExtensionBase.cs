using System;
using System.Windows.Markup;
using System.Xaml;

namespace Ralvero.Common.Wpf
{
    /// <summary>
    /// Markup extension giving a numbered resource string. The section defaults to the class
    /// name of the XAML's root element, as code-behind uses its own class name.
    /// </summary>
    public abstract class ResStrExtensionBase : MarkupExtension
    {
        protected ResStrExtensionBase(int no) : this(no, null) { }

        protected ResStrExtensionBase(int no, string section)
        {
            this.No = no;
            this.Section = section;
        }

        public int No { get; }

        public string Section { get; }

        protected abstract ResString ResString { get; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var section = this.Section ?? (serviceProvider?.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider)?.RootObject?.GetType().Name ?? "";
            return this.ResString.Get(section, this.No);
        }
    }
}
