// Stands in for DevExpress.XtraEditors.DXErrorProvider (DevExpress WinForms suite): validation rules checked against
// the editors' values; an invalid editor gets the rule's ErrorText through a WinForms ErrorProvider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// Only three of the suite's condition operators exist in this stub. The suite's enum also has
    /// comparisons such as Equals, Less, Between and Contains, which cannot be set on a rule here.
    /// </summary>
    public enum ConditionOperator { None, Greater, IsNotBlank }

    public enum ValidationMode { Default, Manual }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }

        public abstract bool Validate(Control control, object value);
    }

    /// <summary>A rule comparing the editor's value with Value1 by ConditionOperator.</summary>
    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }

        public override bool Validate(Control control, object value)
        {
            string text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank: return !string.IsNullOrWhiteSpace(text);
                case ConditionOperator.Greater: return Compare(value, Value1) > 0;
                default: return true;
            }
        }

        /// <summary>Numbers compare as numbers, anything else as text.</summary>
        private static int Compare(object value, object other)
        {
            decimal a, b;
            if (TryNumber(value, out a) && TryNumber(other, out b)) return a.CompareTo(b);
            return string.Compare(Convert.ToString(value, CultureInfo.CurrentCulture), Convert.ToString(other, CultureInfo.CurrentCulture),
                StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool TryNumber(object value, out decimal number)
        {
            number = 0m;
            if (value == null) return false;
            if (value is IConvertible && !(value is string) && !(value is bool) && !(value is DateTime))
            {
                number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                return true;
            }
            return decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }
    }

    /// <summary>Checks the rules set on editors: on Validate(), or (Auto mode) when an editor loses focus.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rule == null) { rules.Remove(control); errors.SetError(control, string.Empty); return; }
            if (!rules.ContainsKey(control)) control.Validating += ControlValidating;
            rules[control] = rule;
        }

        /// <summary>Checks every editor with a rule; marks the invalid ones; true when all are valid.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (KeyValuePair<Control, ValidationRuleBase> pair in rules)
                valid &= Validate(pair.Key, pair.Value);
            return valid;
        }

        private bool Validate(Control control, ValidationRuleBase rule)
        {
            bool ok = rule.Validate(control, ValueOf(control));
            errors.SetError(control, ok ? string.Empty : (string.IsNullOrEmpty(rule.ErrorText) ? "Invalid value" : rule.ErrorText));
            return ok;
        }

        private void ControlValidating(object sender, CancelEventArgs e)
        {
            ValidationRuleBase rule;
            if (ValidationMode != ValidationMode.Manual && rules.TryGetValue((Control)sender, out rule)) Validate((Control)sender, rule);
        }

        /// <summary>An editor's EditValue (its Text when it has none).</summary>
        private static object ValueOf(Control control)
        {
            PropertyInfo editValue = control.GetType().GetProperty("EditValue", BindingFlags.Public | BindingFlags.Instance);
            return editValue != null ? editValue.GetValue(control, null) : control.Text;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errors.Dispose();
            base.Dispose(disposing);
        }
    }
}
