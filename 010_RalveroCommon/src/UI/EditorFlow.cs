using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// The steps that copy a target's values to the controls of an editor (ConfigToCtl) and back
    /// (CtlToConfig), in the order they were added. A control bound to a property of the target
    /// gets both steps; an action gets the steps it is given.
    /// </summary>
    public class EditorFlow<T> : IEnumerable
    {
        private List<(Action ConfigToCtl, Action CtlToConfig)> Steps { get; } = new List<(Action, Action)>();

        public EditorFlow(T target)
        {
            this.Target = target;
        }

        public T Target { get; }

        public void ConfigToCtl() => this.Steps.ForEach(x => x.ConfigToCtl?.Invoke());

        public void CtlToConfig() => this.Steps.ForEach(x => x.CtlToConfig?.Invoke());

        public EditorFlow<T> Add(Action configToCtl, Action ctlToConfig)
        {
            this.Steps.Add((configToCtl, ctlToConfig));
            return this;
        }

        public EditorFlow<T> AddConfigToCtl(Action act) => this.Add(act, null);

        public EditorFlow<T> AddCtlToConfig(Action act) => this.Add(null, act);

        /// <summary>An action on the target run when the values go to the controls.</summary>
        public EditorFlow<T> Add(Action<T> configToCtl) => this.Add(() => configToCtl(this.Target), null);

        private EditorFlow<T> Add<TProp>(Expression<Func<T, TProp>> expr, Action<TProp> toCtl, Func<TProp> fromCtl)
        {
            var get = expr.Compile();
            var value = Expression.Parameter(typeof(TProp));
            var set = Expression.Lambda<Action<T, TProp>>(Expression.Assign(expr.Body, value), expr.Parameters[0], value).Compile();
            return this.Add(() => toCtl(get(this.Target)), () => set(this.Target, fromCtl()));
        }

        public EditorFlow<T> Add(TextBox textBox, Expression<Func<T, string>> expr) =>
            this.Add(expr, x => textBox.Text = x, () => textBox.Text);

        public EditorFlow<T> Add(CheckBox checkBox, Expression<Func<T, bool>> expr) =>
            this.Add(expr, x => checkBox.Checked = x, () => checkBox.Checked);

        public EditorFlow<T> Add(BoolBox boolBox, Expression<Func<T, bool>> expr) =>
            this.Add(expr, x => boolBox.Value = x, () => boolBox.Value);

        public EditorFlow<T> Add<TProp>(NumericBox numericBox, Expression<Func<T, TProp>> expr) =>
            this.Add(expr, x => numericBox.Value = Math.Max(numericBox.Minimum, Math.Min(numericBox.Maximum, Convert.ToDecimal(x))),
                () => (TProp)Convert.ChangeType(numericBox.Value, typeof(TProp)));

        /// <summary>The range of the target sets the limits and step of the box before its value.</summary>
        public EditorFlow<T> Add<TProp>(NumericBox numericBox, Expression<Func<T, TProp>> expr, Func<T, Range<double>> range)
        {
            this.AddConfigToCtl(() =>
            {
                var r = range(this.Target);
                numericBox.Minimum = Convert.ToDecimal(r.Min);
                numericBox.Maximum = Convert.ToDecimal(r.Max);
                if (r.Step is double step && step > 0)
                {
                    // A step of 0.0001 gives four decimal places.
                    numericBox.Increment = Convert.ToDecimal(step);
                    numericBox.DecimalPlaces = Math.Max(0, (int)Math.Ceiling(-Math.Log10(step)));
                }
            });
            return this.Add(numericBox, expr);
        }

        /// <summary>The combo's items are the values themselves or Nameable wrappers of them.</summary>
        public EditorFlow<T> Add<TProp>(ComboBox comboBox, Expression<Func<T, TProp>> expr)
        {
            var get = expr.Compile();
            return this.Add(expr, x => comboBox.SelectItem(x),
                () => comboBox.SelectedItem is Nameable<TProp> n ? n.Value : comboBox.SelectedItem is TProp v ? v : get(this.Target));
        }

        IEnumerator IEnumerable.GetEnumerator() => this.Steps.GetEnumerator();
    }
}
