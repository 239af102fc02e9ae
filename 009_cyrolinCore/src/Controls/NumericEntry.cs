using System;
using System.Globalization;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain;
using NorneDex.Native.Application.ViewModels.Editors;
using Xamarin.Forms;

using cyrolin.Core.Messages;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// An editor for numerical values
    /// </summary>
    public class NumericEntry : FlatEntry
    {
        /// <summary>
        /// The bindable property for the value of this entry
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(double?), typeof(NumericEntry), null, BindingMode.TwoWay,
            propertyChanged: (s, oldValue, newValue) =>
            {
                ((NumericEntry)s).UpdateText();
            });

        /// <summary>
        /// The bindable property for the value formatter of this entry.
        /// </summary>
        public static readonly BindableProperty ValueFormatterProperty = BindableProperty.Create("ValueFormatter", typeof(NumberValueFormatter), typeof(NumericEntry), null, BindingMode.OneWay,
            propertyChanged: (s, oldValue, newValue) =>
            {
                ((NumericEntry)s).UpdateText();
            });

        private bool suppressParseText = false;

        /// <summary>
        /// Contrruct a new <see cref="NumericEntry"/>
        /// </summary>
        public NumericEntry()
        {
            TextChanged += (s, e) => ParseText();
            Completed += (s, e) => UpdateText(forceUpdate: true);

            // Reformats for editing on focus and back to display form on unfocus, since
            // FormatValue receives IsFocused.
            Focused += (s, e) => UpdateText(forceUpdate: true);
            Unfocused += (s, e) => UpdateText(forceUpdate: true);

            // Registered after the reformatting handler, so the select-all message is sent once
            // the focused text has been set.
            Focused += (s, e) => ServiceLocatorCore.MessagingManager.Send(new EntrySelectAllMessage(this));
        }

        /// <summary>
        /// The value of this editor
        /// </summary>
        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The value formatter that should be used to format this value.
        /// </summary>
        public NumberValueFormatter ValueFormatter
        {
            get { return (NumberValueFormatter)GetValue(ValueFormatterProperty); }
            set { SetValue(ValueFormatterProperty, value); }
        }

        private void UpdateText(bool forceUpdate = false)
        {
            // While the user is typing, a Value change (including the one ParseText makes) must
            // not rewrite the text under the cursor; only focus, unfocus and completion force it.
            if (!forceUpdate && this.IsFocused) return;

            this.ApplyBindings();
            var tmp = (string)null;
            if (Value.HasValue)
            {
                //Use of value formatter if available
                if (ValueFormatter != null)
                {
                    tmp = ValueFormatter.FormatValue(Value.Value, IsFocused);
                }
                else
                {
                    tmp = Value.Value.ToString();
                }
            }

            if (IsFocused)
            {
                // Only group separators are removed, so with a "," group separator "1,234.5"
                // becomes "1234.5".
                tmp = NumericEntryUtil.FormatGroupSeparatorForSpecificPlatform(tmp);
            }

            // The flag stops the Text assignment from raising TextChanged into ParseText, which
            // would otherwise parse the formatted text back and write Value again.
            suppressParseText = true;
            Text = tmp;
            suppressParseText = false;
        }

        private void ParseText()
        {
            if (suppressParseText) return;
            var tmp = this.Text;

            // An empty or whitespace-only field clears the value rather than leaving the last
            // number.
            if (string.IsNullOrWhiteSpace(tmp))
            {
                Value = null;
                return;
            }

            //On android the dot might show as descimal separator, but then we have to convert it for parsing
            tmp = NumericEntryUtil.FormatDecimalSeparatorForSpecificPlatform(tmp);

            if (ValueFormatter != null)
            {
                //Use of value formatter if available
                var parsed = ValueFormatter.TryParseValue(tmp);
                // Text the formatter cannot parse leaves Value unchanged, so a partial entry such
                // as a lone minus sign keeps the previous number.
                if (parsed != null)
                {
                    Value = parsed.Value;
                    return;
                }
            }
            else
            {
                //Fallback value parser
                var parsed = 0.0;
                // Uses the current culture; unparsable text also leaves Value unchanged.
                if (double.TryParse(tmp, out parsed))
                {
                    Value = parsed;
                }
            }
        }
    }

    public static class NumericEntryUtil
    {
        public static string FormatGroupSeparatorForSpecificPlatform(string text)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                //Android internally uses double data type which can't have a thousand symbols. Thats why we have to remove these symbols.
                if (!string.IsNullOrEmpty(NumberFormatInfo.CurrentInfo.NumberGroupSeparator))
                {
                    // The null-conditional keeps a null text, from an empty Value, as null.
                    text = text?.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "");
                }
            }
            return text;
        }

        public static string FormatDecimalSeparatorForSpecificPlatform(string text)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // Every dot is turned into the culture's decimal separator; with "," as that
                // separator, "3.5" becomes "3,5" before parsing.
                text = text?.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            }
            return text;
        }
    }
}
