/*
 * WPF value converters that turn bound values into display text, colour names or a flag. Three
 * single-value converters use a protection level as an index into six-entry tables of labels,
 * colours and descriptions. Three multi-value converters compare or combine a pair of bound
 * values, and one joins a sequence of models into a comma-separated string. Each class exposes one
 * static Instance for use in bindings, and every ConvertBack throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace Six.Ironruby.Converters
{
    public class ProtectionConverter : IValueConverter {
        private static ProtectionConverter _instance = new ProtectionConverter();
        /// <summary>
        /// The level is the array index, and levels 2, 3 and 4 all read BAD. The three protection
        /// tables each have six entries, so any level from 0 to 5 is in range for all of them.
        /// </summary>
        private static String[] labels = new string[] { "FULL", "GOOD", "BAD", "BAD", "BAD", "NONE"};
        public static ProtectionConverter Instance {
            get { return _instance; }
        }
        private static String default_return = "";
        /// <summary>
        /// A null value, or an int outside 0..5, gives an empty string: 1 gives GOOD, while 6 or -1
        /// give "". The unboxing cast needs a boxed Int32; a long or a string makes it throw, and
        /// nothing here catches that.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) {
                return default_return;
            }
            var val = (Int32) value;
            if (val < 0 || val >= labels.Count()) {
                return default_return;
            }
            return labels[val];
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }

    public class ProtectionColorConverter : IValueConverter {
        private static ProtectionColorConverter _instance = new ProtectionColorConverter();
        /// <summary>
        /// Maps level 0 to Green, 1 to Yellow, 2–4 to Orange and 5 to Red, returned as colour names
        /// in plain strings.
        /// </summary>
        private static String[] colors = new string[] { "Green", "Yellow", "Orange", "Orange", "Orange", "Red" };
        public static ProtectionColorConverter Instance {
            get { return _instance; }
        }
        private static String default_return = "";
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) {
                return default_return;
            }
            var val = (Int32)value;
            if (val < 0 || val >= colors.Count()) {
                return default_return;
            }
            return colors[val];
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }

    public class ProtectionDescConverter : IValueConverter {
        private static ProtectionDescConverter _instance = new ProtectionDescConverter();
        /// <summary>
        /// Gives the signature version and BattlEye state behind each level, in the same order as
        /// the label and colour tables.
        /// </summary>
        private static String[] descriptions = new string[] {
                "Signatures: v2, BattlEye: Enabled",
                "Signatures: v2, BattlEye: Disabled",
                "Signatures: v1, BattlEye: Disabled",
                "Signatures: v1, BattlEye: Enabled",
                "Signatures: Disabled, BattlEye: Enabled",
                "Signatures: Disabled, BattlEye: Disabled"
            };
        public static ProtectionDescConverter Instance {
            get { return _instance; }
        }
        private static String default_return = "";
        /// <summary>
        /// Uses the same null and bounds rules as ProtectionConverter, returning an empty string
        /// when the level is out of range.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) {
                return default_return;
            }
            var val = (Int32)value;
            if (val < 0 || val >= descriptions.Count()) {
                return default_return;
            }
            return descriptions[val];
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }

    public class BoolConverter : IMultiValueConverter {
        private static BoolConverter _instance = new BoolConverter();
        public static BoolConverter Instance {
            get { return _instance; }
        }
        private static Boolean default_return = false;
        private static String concat = " / ";

        /// <summary>
        /// Only values[0] and values[1] are read. The result is true only when both are non-null
        /// strings with equal content. An empty array, a null in either slot, or unequal strings
        /// give false.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (values.Count() == 0) {
                return default_return;
            }
            else if (values[0] == null) {
                return default_return;
            }
            else if (values[1] == null) {
                return default_return;
            }
            else {
                // A non-string value makes the (string) cast throw, and the empty catch turns that
                // into false. Both operands are typed string, so == compares content, not
                // references.
                try {
                    if ((string)values[0] == (string)values[1]) {
                        return true;
                    }
                }
                catch { }
                return default_return;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }

    public class BlaConverter : IMultiValueConverter {
        private static BlaConverter _instance = new BlaConverter();
        public static BlaConverter Instance {
            get { return _instance; }
        }
        private static String default_return = "";
        private static String concat = " / ";

        /// <summary>
        /// Builds one label from two bound values. A null first value gives "". A null second
        /// value, or two equal strings, give the first value unchanged. Otherwise both are joined,
        /// so "x" and "y" give "x / y".
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (values.Count() == 0) {
                return default_return;
            }
            else if (values[0] == null) {
                return default_return;
            }
            else if (values[1] == null) {
                return values[0];
            }
            else {
                try {
                    if ((string)values[0] == (string)values[1]) {
                        return values[0];
                    }
                    else {
                        // Reached only after both casts succeed, so this joins two strings around
                        // " / ".
                        return values[0] + concat + values[1];
                    }
                }
                catch { return default_return; }
            }
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }

    public class FilteredCountConverter : IMultiValueConverter {
        private static FilteredCountConverter _instance = new FilteredCountConverter();
        public static FilteredCountConverter Instance {
            get { return _instance; }
        }
        private static String default_return = "0";
        private static String concat = "/";

        /// <summary>
        /// Shows a filtered count against a total. Equal counts show once, so 7 and 7 give "7",
        /// while 5 and 12 give "5/12". A null first value gives "0", and a null second value
        /// returns the first value as it stands, not converted to a string.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (values.Count() == 0) {
                return default_return;
            }
            else if (values[0] == null) {
                return default_return;
            }
            else if (values[1] == null) {
                return values[0];
            }
            else {
                try {
                    // (int?) unboxes only a boxed Int32. Any other type throws, and the catch
                    // below yields "0".
                    if ((int?)values[0] == (int?)values[1]) {
                        return values[0].ToString();
                    }
                    else {
                        return values[0].ToString() + concat + values[1].ToString();
                    }
                }
                catch { return default_return; }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }

    public class ArrayToStringConverter : IValueConverter {
        private static ArrayToStringConverter _instance = new ArrayToStringConverter();
        public static ArrayToStringConverter Instance {
            get { return _instance; }
        }
        private static String default_return = "";
        private static String concat = ", ";
        /// <summary>
        /// A null value gives "". Otherwise the value is cast to a sequence of BaseModel, and each
        /// model's ToString is joined with ", ": three models give "a, b, c", and an empty sequence
        /// gives "". A value of any other type makes the cast throw, and nothing here catches it.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) {
                return default_return;
            }
            else {
                var valArr = (System.Collections.Generic.IEnumerable<Six.Ironruby.Models.BaseModel>)value;
                return String.Join(concat, valArr.Select(m => m.ToString()).ToArray());
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new System.NotImplementedException();
        }
    }
}
