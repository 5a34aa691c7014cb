using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Globalization;
using Seal.Logger;
using System.Linq;

namespace Seal
{
    /// <summary>
    /// Stateless helpers shared by the editor for checking user input, converting units and moving
    /// device parameters to and from their text form. Most parsers return 0, null or an enum
    /// default instead of throwing on bad input.
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// Celcius to Fahrenheit
        /// </summary>
        public static decimal CelsiusToFahrenheit(decimal value)
        {
            return value * (decimal)1.8 + (decimal)32;
        }

        /// <summary>
        /// Celcius to Fahrenheit
        /// </summary>
        public static int CelsiusToFahrenheit(int value) 
        {
            // The int overload works in tenths of a degree: the value is divided by 10, converted,
            // and multiplied by 10 again. For example, 250 (25.0 °C) becomes 77.0 °F and is
            // returned as 770. The cast to int truncates toward zero.
            decimal e = (int)Math.Pow(10, 1.0);
            return (int)((((decimal)value / e) * (decimal)1.8 + (decimal)32) * e);
        }

        /// <summary>
        /// Fahrenheit to Celcius
        /// </summary>
        public static decimal FahrenheitToCelsius(decimal value) 
        {            
            return ((value - (decimal)32) / (decimal)1.8);
        }

        /// <summary>
        /// Fahrenheit to Celcius
        /// </summary>
        public static int FahrenheitToCelsius(int value) 
        {
            decimal e = (int)Math.Pow(10, 1.0);
            // The value is in tenths, as in CelsiusToFahrenheit(int). For example, 770 (77.0 °F)
            // becomes 45 / 1.8 = 25.0 °C and is returned as 250. The cast truncates any remainder
            // toward zero.
            return (int)((((decimal)value / e) - (decimal)32) / (decimal)1.8 * e);
        }

        /// <summary>
        /// Counter to Unit
        /// </summary>
        public static int CounterToUnit(int count, int m) 
        {
            // The counter is scaled by m / 10000 and rounded half up, which holds for non-negative
            // products. The long arithmetic keeps count * m from overflowing int. For example,
            // count 12345 and m 2000 give (24690000 + 5000) / 10000 = 2469.
            return (int)(((long)count * (long)m + 5000) / 10000);
        }

        /// <summary>
        /// Unit to Counter
        /// </summary>
        public static int UnitToCounter(int unit, int m) 
        {
            // This is the inverse of CounterToUnit, rounded by adding m / 2 before dividing. For
            // example, unit 2469 and m 2000 give (24690000 + 1000) / 2000 = 12345. An m of 0
            // throws DivideByZeroException.
            return (int)((((long)unit) * 10000 + m / 2) / m);       
        }

        /// <summary>
        /// Test if the text contains only letters, digits or '_'. Return false if text is empty.
        /// </summary>
        public static bool IsLetterOrDigit(string text)
        {
            if (text == null || text == string.Empty) return false;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '_') continue;
                if (!Char.IsLetterOrDigit(text[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Test if the text is a valid country prefix number (+ and then digits only). Return false if text is empty.
        /// </summary>
        public static bool IsValidCountryPrefixNumber(string text)
        {
            if (text == null || text == string.Empty) return false;
            if (text[0] != '+') return false;

            for (int i = 1; i < text.Length; i++)
            {
                if (!Char.IsDigit(text[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Test if the text is a valid E.164 phone number (+ and then digits only). Return false if text is empty or contains white characters.
        /// </summary>
        public static bool IsValidE164PhoneNumber(string text)
        {
            if (text == null || text == string.Empty) return false;
            if (text[0] != '+') return false;

            for (int i = 1; i < text.Length; i++)
            {
                if (!Char.IsDigit(text[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Test if the text contains only telephone number chars, i.e: '+*#' and digits. Return false if text is empty.
        /// </summary>
        public static bool IsValidPhoneNumber(string text)
        {
            if (text == null || text == string.Empty) return false;
            
            //Test First char
            if (text[0] != '+' && text[0] != '*' && text[0] != '#' && !Char.IsDigit(text[0])) return false;

            for (int i = 1; i < text.Length; i++)
            {
                if (text[i] == '*' || text[i] == '#') continue;
                if (!Char.IsDigit(text[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Test if the text contains only characters allowed by ASCII7. Return true if text is empty.
        /// Conversion is made using ASCII encoding. If the text contains the 'º' symbol (e.g. "4º Q {year}"), its value will be changed by '?'.
        /// Allowed to ASCII7 device names
        /// </summary>
        public static bool IsValidNameASCII(string text)
        {
            if (text == null || text == string.Empty) return true;

            // The ASCII round trip turns every non-ASCII character into '?'. That '?' then fails
            // the letter-or-digit test, so any accented or symbol character makes the name
            // invalid.
            char[] array = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(text)).ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == '_' || array[i] == '-' || array[i] == '.' || array[i] == '/') continue;
                if (!Char.IsLetterOrDigit(array[i])) return false;
            }
            return true;
        }

        /// <summary>
        /// Conversion is made using ASCII encoding. Set forbidden chars by '_'. Allowed to ASCII7 device names
        /// </summary>
        public static string SafeDeviceNameASCII(string text, int maxlen)
        {
            if (text == null || text == string.Empty) return text;

            // Non-ASCII characters become '?' here and are then replaced by '_'.
            char[] array = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(text)).ToCharArray();
            // Only the first maxlen characters are checked and replaced. The string is returned at
            // its full length, so any trimming must be done separately.
            for (int i = 0; i < array.Length && i < maxlen; i++)
            {
                if (array[i] == '_' || array[i] == '-' || array[i] == '.' || array[i] == '/') continue;
                if (!Char.IsLetterOrDigit(array[i])) array[i] = '_';
            }
            return new string(array);
        }

        /// <summary>
        /// Test if the text contains only characters allowed by ASCII7. Return false if text is empty.
        /// Conversion is made using ASCII encoding. If the text contains the 'º' symbol (e.g. "4º Q {year}"), its value will be changed by '?'
        /// Allowed to ASCII7 labels
        /// </summary>
        public static bool IsValidLabelASCII(string text)
        {
            if (text == null || text == string.Empty) return false;

            // Labels allow only letters, digits and '_'. Device names also allow '-', '.' and '/'.
            char[] array = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(text)).ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == '_') continue;
                if (!Char.IsLetterOrDigit(array[i])) return false;
            }
            return true;
        }

        static char[] _folder_illegal_chars = new char[] { ' ', '!', '\"', '#', '$', '%', '&', '\'', ';', '<', '>', '?', '@', '[', ']', '{', '}', '|' };
        static char[] _folder_path_separators = new char[] { '\\', '/' ,':' };

        /// <summary>
        /// Test if the text seems valid (space and some ASCII characters  are forbidden). Returns true if text is empty
        /// </summary>
        public static bool IsValidFolderName(string text)
        {
            // An empty name is accepted. Past this check the text has at least one character, so
            // Substring(1) cannot throw.
            if (text == null || text == string.Empty) return true;

            //Contains illegal chars
            if (text.IndexOfAny(_folder_illegal_chars) != -1) return false;

            //Path separator should be the first char if exists
            if (text.Substring(1).IndexOfAny(_folder_path_separators) != -1) return false;

            return true;
        }

        /// <summary>
        /// Set the NumericUpdown control value from an decimal value. Returns true if the control was updated
        /// </summary>
        public static bool SafeUpdateNumericUpdown(NumericUpDown ctrl, decimal value) {
            if (ctrl != null)
            {
                // A value outside Minimum..Maximum leaves the control unchanged. Assigning it
                // directly would throw ArgumentOutOfRangeException.
                if (value >= ctrl.Minimum && value <= ctrl.Maximum)
                {
                    ctrl.Value = value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set the NumericUpdown control value from an decimal value. Returns true if the control was updated
        /// </summary>
        public static bool SafeLimitUpdateNumericUpdown(NumericUpDown ctrl, decimal value)
        {
            if (ctrl != null)
            {
                // An out-of-range value is clamped to the nearest bound, and false is returned to
                // signal that the requested value was not set.
                if (value < ctrl.Minimum) ctrl.Value = ctrl.Minimum;
                else if (value > ctrl.Maximum) ctrl.Value = ctrl.Maximum;
                else
                {
                    ctrl.Value = value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Test if the text contains a path separator ('\\', '/' or ':') after its first char
        /// </summary>
        public static bool ContainsPathSeparators(string text)
        {
            if (text == null || text == string.Empty) return false;

            // A separator in the first position is allowed, so only the rest of the text is
            // searched.
            return text.Substring(1).IndexOfAny(_folder_path_separators) != -1;
        }

        static char[] _email_illegal_chars = new char[] { ' ', '!', '\"', '#', '$', '%', '&', '\'', '/', '<', '>', '?', '\\' };
        /// <summary>
        /// Test if the text seems valid to be an Email address
        /// </summary>
        public static bool IsValidEmailAddress(string text)
        {
            // The check is loose: the text only needs an '@' somewhere and none of the listed
            // characters.
            if (text == null || text == string.Empty) return false;

            //Contains illegal chars
            if (text.IndexOfAny(_email_illegal_chars) != -1) return false;

            //mandatory @
            if (text.Contains('@')) return true;

            return false;
        }

        /// <summary>
        /// Test if the text seems an IP address. A IP v4 (xxx.xxx.xxx.xxx) or IP v6 format.
        /// </summary>
        public static bool IsValidIpAddress(string text)
        {
            if (text == null || text == string.Empty) return false;

            IPAddress address;
            return IPAddress.TryParse(text, out address);
        }

        static char[] _url_illegal_chars = new char[] { ' ', '!', '\"', '#', '$', '%', '&', '\'', '<', '>' };

        /// <summary>
        /// Test if the text seems valid to be a URL (or a IP)
        /// </summary>
        public static bool IsValidServerName(string text, bool nullable)
        {
            // The nullable argument decides whether an empty server name passes.
            if (text == null || text == string.Empty) return nullable;

            //Contains illegal chars
            return text.IndexOfAny(_url_illegal_chars) == -1 ;
        }

        /// <summary>
        /// Test if a string contains only digits. Returns false if the string is empty.
        /// </summary>
        public static bool IsValidPIN(string text)
        {
            if (text == null || text == string.Empty) return false;
            foreach (char c in text)
            {
                if (!Char.IsDigit(c)) return false;
            }
            return true;
        }

        static char[] _xml_illegal_chars = new char[] { '\"', '<', '>' };
        /// <summary>
        /// Test if a string can be used for XML serialization (no " < > chars)
        /// </summary>
        public static bool IsSafeXMLString(string text)
        {
            // Only '"', '<' and '>' are checked here, while SafeXMLString also strips '&' and
            // '\''.
            if (text == null || text == string.Empty) return true;

            return text.IndexOfAny(_xml_illegal_chars) == -1;
        }

        /// <summary>
        /// Return the original text of a string without [&"<>']
        /// </summary>
        public static string SafeXMLString(string text)
        {
            if (text == null || text == string.Empty) return text;

            // The characters are removed, not escaped, so the returned text can be shorter than
            // the input.
            return text.Replace("&", string.Empty).Replace("<", string.Empty).Replace(">", string.Empty).Replace("\"", string.Empty).Replace("'", string.Empty);
        }

        /// <summary>
        /// Set false if the text string uses more bytes than maxlength. Set true if maxlength to 0 or text empty
        /// </summary>
        public static bool ValidateUTF8String(string text, int maxlength)
        {
            // A maxlength of 0 or less means no limit, and null or empty text always passes.
            return (text != null && text.Length > 0 && maxlength > 0 && System.Text.Encoding.UTF8.GetByteCount(text) > maxlength) ? false : true;
        }

        /// <summary>
        /// Cut the text string to the maxlength usiing UTF8 encoding
        /// </summary>
        public static string TrucateUTF8String(string text, int maxlength)
        {
            // One UTF-16 character is removed at a time until the UTF-8 byte count fits. For
            // example, "été" (5 bytes) with maxlength 4 becomes "ét" (3 bytes).
            if (text != null && text.Length > 0 && maxlength > 0)
            {
                //Truncate the label to the maxlength char of size 1
                while (text.Length > 0 && System.Text.Encoding.UTF8.GetByteCount(text) > maxlength) text = text.Substring(0, text.Length - 1);
                return text;
            }
            return text;
        }

        /// <summary>
        /// Parse a CSV text file
        /// </summary>
        public static List<string[]> ParseCSV(Stream stream, char separator)
        {
            List<string[]> res = new List<string[]>();
            // A tab always acts as a separator alongside the one given. Quoted fields are not
            // handled, so a separator inside quotes still splits the field.
            char[] chars = { '\x9', separator }; //9 = Horizontal Tab '\x9'
            try
            {
                // Disposing the reader also closes the caller's stream.
                using (StreamReader reader = new StreamReader(stream))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] dataArray = line.Split(chars);
                        res.Add(dataArray);
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged and the rows read so far are still returned.
                LogHelper.Message.AddError(ex.Message, false);
            }

            return res;
        }

        /// <summary>
        /// Write a row. A string can be splitted using \r
        /// </summary>
        public static void WriteCsvTag(StreamWriter w, string key, string separator, string value)
        {
            if (w == null) return;
            StringBuilder csv = new StringBuilder();
            if (key != null) csv.Append(key);
            // A null separator falls back to the current culture's list separator, for example ';'
            // in many European cultures.
            if (separator != null) csv.Append(separator); else csv.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            if (value != null) csv.Append(value);
            w.WriteLine(csv.ToString());
        }

        #region String Builder (Export)

        /// <summary>
        /// Append a string csv value for a csv detail file
        /// </summary>
        public static void AppendCSVToken(StringBuilder sb, string separator, string value)
        {
            if (sb == null) return;

            // The separator is written before the value, so every token of a row must go through
            // these methods for the columns to line up.
            if (separator != null) sb.Append(separator); else sb.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            if (value != null) sb.Append(value);
        }

        /// <summary>
        /// Append two strings csv value for a csv tabular file
        /// </summary>
        public static void AppendCSVToken(StringBuilder sb, string separator, string value1, string value2)
        {
            if (sb == null) return;

            if (separator != null) sb.Append(separator); else sb.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            if (value1 != null) sb.Append(value1);
            if (value2 != null) sb.Append(value2);
        }

        /// <summary>
        /// Append a uint value with culture list separator for a csv detail file
        /// </summary>
        public static void AppendCSVToken(StringBuilder sb, string separator, uint value)
        {
            if (sb == null) return;

            if (separator != null) sb.Append(separator); else sb.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            sb.Append(value);
        }

        /// <summary>
        /// Append an int value with culture list separator for a csv detail file
        /// </summary>
        public static void AppendCSVToken(StringBuilder sb, string separator, int value)
        {
            if (sb == null) return;

            if (separator != null) sb.Append(separator); else sb.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            sb.Append(value);
        }

        /// <summary>
        /// Append an int value with culture list separator for a csv detail file if > minimum value
        /// </summary>
        public static void AppendCSVToken(StringBuilder sb, string separator, int value, int minimum)
        {
            if (sb == null) return;

            if (separator != null) sb.Append(separator); else sb.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            // When the value is not above the minimum, only the separator is written and the
            // column is left empty.
            if (value > minimum) sb.Append(value);
        }

        /// <summary>
        /// Append 'T' for a true value and 'F' for a false value with culture list separator for a csv detail file
        /// </summary>
        public static void AppendCSVToken(StringBuilder sb, string separator, bool value, string truestring, string falsestring)
        {
            if (sb == null) return;

            if (separator != null) sb.Append(separator); else sb.Append(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            if (value)
            {
                if (truestring != null) sb.Append(truestring);
            }
            else 
            {
                if (falsestring != null) sb.Append(falsestring);
            }
        }

        #endregion

        #region Parse CSV row

        /// <summary>
        /// Return true if the index exists in the row
        /// </summary>
        public static bool ExistCSVRowToken(string[] row, int idx)
        {
            // This is the only row reader that accepts a null row. The Parse methods below expect
            // a non-null row.
            return (row != null && row.Length > idx && row[idx] != null && row[idx] != string.Empty);
        }

        /// <summary>
        /// Return string token from csv row
        /// </summary>
        public static string ParseCSVRowToken(string[] row, int idx)
        {
            // An empty field returns null, not string.Empty.
            return (row.Length > idx && row[idx] != null && row[idx] != string.Empty) ? row[idx] : null;
        }

        /// <summary>
        /// Return boolean token from csv row
        /// </summary>
        public static bool ParseCSVRowBooleanToken(string[] row, int idx)
        {
            // Any non-empty field other than "F", "f" or a case-insensitive "FALSE" counts as
            // true. For example, "0" and "no" are true.
            return (row.Length > idx && row[idx] != null && row[idx] != string.Empty && row[idx] != "F" && row[idx] != "f" && row[idx].ToUpper() != "FALSE");
        }

        /// <summary>
        /// Return boolean token from csv row corresponding to value
        /// </summary>
        public static bool ParseCSVRowBooleanToken(string[] row, int idx, string value)
        {
            return (row.Length > idx && row[idx] != null && row[idx] != string.Empty && value != null && row[idx].ToUpper() == value.ToUpper());
        }

        /// <summary>
        /// Return int token from csv row
        /// </summary>
        public static int ParseCSVRowIntToken(string[] row, int idx)
        {
            int value;
            // The int is parsed with the current culture, while decimals below use the invariant
            // culture. A missing or unparsable field yields 0.
            if (row.Length > idx && row[idx] != null && row[idx] != string.Empty && int.TryParse(row[idx], out value)) return value;
            return 0;
        }

        /// <summary>
        /// Return decimal token from csv row
        /// </summary>
        public static decimal ParseCSVRowDecimalToken(string[] row, int idx)
        {
            decimal value;
            if (row.Length > idx && row[idx] != null && row[idx] != string.Empty && decimal.TryParse(row[idx], NumberStyles.Number, CultureInfo.InvariantCulture, out value)) return value;
            return 0.0m;
        }
        #endregion

        #region Formatting

        static string _value_zero = "0";
        /// <summary>
        /// A null value and zero both format as "0".
        /// </summary>
        static string _value_null = "0";
        static string _value_U8Hex_min = "0x00";
        static string _value_U8Hex_max = "0xff";
        static string _value_U16Hex_min = "0x0000";
        static string _value_U16Hex_max = "0xffff";
        static string _value_U32Hex_min = "0x00000000";
        static string _value_U32Hex_max = "0xffffffff";
        static string _format_hex = "0x{0}";
        static string _format_quoted = "\"{0}\"";
        static string _quoted_null = "\"\"";

        /// <summary>
        /// Param boolean as T or F
        /// </summary>
        public static string ParamBoolean(bool value)
        {
            return (value) ? "T" : "F";
        }

        /// <summary>
        /// Param u8 value in hexa string
        /// </summary>
        public static string ParamU8Hex(uint value)
        {
            if (value == 0) return _value_U8Hex_min;
            // Values at or above 0xff are clamped to "0xff".
            if (value >= 0xff) return _value_U8Hex_max;
            return string.Format(_format_hex, value.ToString("X2"));
        }

        /// <summary>
        /// Param u16 value in hexa string
        /// </summary>
        public static string ParamU16Hex(uint value)
        {
            if (value == 0) return _value_U16Hex_min;
            if (value >= 0xffff) return _value_U16Hex_max;
            return string.Format(_format_hex, value.ToString("X4"));
        }

        /// <summary>
        /// Param u32 value in hexa string
        /// </summary>
        public static string ParamU32Hex(uint value)
        {
            if (value == 0) return _value_U32Hex_min;
            // A uint always fits in eight hex digits, so no upper clamp is needed.
            return string.Format(_format_hex, value.ToString("X8"));
        }

        /// <summary>
        /// Param u8 value
        /// </summary>
        public static string ParamU8(uint value)
        {
            return (value == 0) ? _value_zero : value.ToString();
        }

        /// <summary>
        /// Param u16 value
        /// </summary>
        public static string ParamU16(uint value)
        {
            return (value == 0) ? _value_zero : value.ToString();
        }

        /// <summary>
        /// Param u16 value from decimal
        /// </summary>
        public static string ParamU16(decimal value)
        {
            // The cast to uint drops the fractional part.
            uint val = (uint)value;
            return (val == 0) ? _value_zero : val.ToString();
        }

        /// <summary>
        /// Param u16 value in 100 ms
        /// </summary>
        public static string ParamU16_100ms(decimal value)
        {
            // Seconds are written in tenths and any remainder is truncated. For example, 1.5
            // becomes "15" and 1.55 also becomes "15".
            uint val = (uint)(value * 10);
            return (val == 0) ? _value_zero : val.ToString();
        }

        /// <summary>
        /// Param s16 value
        /// </summary>
        public static string ParamS16(int value)
        {
            return (value == 0) ? _value_zero : value.ToString();
        }

        /// <summary>
        /// Param u32 value
        /// </summary>
        public static string ParamU32(uint value)
        {
            return (value == 0) ? _value_zero : value.ToString();
        }

        /// <summary>
        /// Param s32 value
        /// </summary>
        public static string ParamS32(int value)
        {
            return (value == 0) ? _value_zero : value.ToString();
        }

        /// <summary>
        /// Param u64 value
        /// </summary>
        public static string ParamU64(UInt64 value)
        {
            return (value == 0) ? _value_zero : value.ToString();
        }

        /// <summary>
        /// Param s64 value
        /// </summary>
        public static string ParamS64(Int64 value)
        {
            return (value == 0) ? _value_zero : value.ToString();
        }

        /// <summary>
        /// Param float value
        /// </summary>
        public static string ParamF32(float value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Param double value
        /// </summary>
        public static string ParamF64(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Param decimal value
        /// </summary>
        public static string ParamDecimal(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Param fixed decimal value
        /// </summary>
        public static string ParamDecimalFixed(decimal value, int places)
        {
            // The value is a scaled integer whose last digits are decimal places. For example,
            // 12345 with places 2 gives "123.45". Any places value other than 0 to 4 is treated as
            // 5.
            if (places == 0) return value.ToString("F0", CultureInfo.InvariantCulture);
            if (places == 1)
            {
                value = value / 10;
                return value.ToString("F1", CultureInfo.InvariantCulture); 
            }
            if (places == 2)
            {
                value = value / 100;
                return value.ToString("F2", CultureInfo.InvariantCulture); 
            }
            if (places == 3)
            {
                value = value / 1000;
                return value.ToString("F3", CultureInfo.InvariantCulture); 
            }
            if (places == 4)
            {
                value = value / 10000;
                return value.ToString("F4", CultureInfo.InvariantCulture); 
            }

            //5
            value = value / 100000;
            return value.ToString("F5", CultureInfo.InvariantCulture); 
        }

        /// <summary>
        /// Param timestamp value from datetime
        /// </summary>
        public static string ParamTimestamp(DateTime dt)
        {
            // This counts seconds since 1970-01-01, rounded to the nearest second (5,000,000 ticks
            // is half a second). dt is used as given, with no time-zone conversion. Results at or
            // above 0xFFFFFFFF are clamped to "0xffffffff".
            Int64 val = ((dt.Ticks - DataHelper.EpochZeroDateTime.Ticks) + 5000000) / 10000000;
            if (val >= 0xFFFFFFFF) return _value_U32Hex_max;
            return string.Format(_format_hex, val.ToString("X8"));
        }

        /// <summary>
        /// Param a number of minutes in the current day
        /// </summary>
        public static string ParamMinutesTime(int minute)
        {
            // The minute must lie in 0..1439. For example, 75 becomes "01:15" when the culture's
            // time separator is ':'.
            if (minute >= 0 && minute < 1440)
            {
                CultureInfo c = CultureInfo.CurrentCulture;
                int h = minute / 60;
                int m = minute % 60;
                return string.Format("{0}{1}{2}", h.ToString("D2"), c.DateTimeFormat.TimeSeparator, m.ToString("D2"));
            }
            return "ERROR";
        }

        /// <summary>
        /// Param IP value from string
        /// </summary>
        public static string ParamIpAddress(string addr)
        {
            uint ip = 0;
            IPAddress address;
            if (IPAddress.TryParse(addr, out address))
            {
                Byte[] array = address.GetAddressBytes();
                ip = array[3] | ((uint)(array[2]) << 8) | ((uint)(array[1]) << 16) | ((uint)(array[0]) << 24);
            }
            return string.Format(_format_hex, ip.ToString("X8"));
        }

        /// <summary>
        /// Truncate a label to the maxlength: system limitation
        /// </summary>
        public static string ParamLabel(string label, int maxlength)
        {
            // Truncation counts UTF-16 characters. ParamUTF8Label counts encoded bytes instead.
            return (label != null && label.Length > maxlength) ? label.Substring(0, maxlength) : label;
        }

        /// <summary>
        /// Truncate the text string to the maxlength using UTF8 conversion
        /// </summary>
        public static string ParamUTF8Label(string label, int maxlength)
        {
            if (label != null && label.Length > 0 && maxlength > 0)
            {
                while (label.Length > 0 && System.Text.Encoding.UTF8.GetByteCount(label) > maxlength) label = label.Substring(0, label.Length - 1);
                return label;
            }
            return label;
        }

        /// <summary>
        /// Return quoted value string
        /// </summary>
        public static string ParamQuoted(string value)
        {
            // A null value becomes an empty quoted string (""). Quotes inside the value are not
            // escaped.
            return (value != null) ? string.Format(_format_quoted, value) : _quoted_null;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// return T is param is equal to T
        /// </summary>
        public static bool ParseBoolean(string param)
        {
            // Only an exact, case-sensitive "T" is true, which matches what ParamBoolean writes.
            return (param != null && param == "T");
        }

        /// <summary>
        /// return param string as U32 value
        /// </summary>
        public static uint ParseU32(string param)
        {
            if (param != null && param != string.Empty)
            {
                uint value;
                if (param.StartsWith("0x"))
                {
                    // Replace removes every "0x" in the text, not only the prefix. The rest is
                    // parsed as hex, and anything unparsable gives 0.
                    param = param.Replace("0x", string.Empty);
                    if (uint.TryParse(param, NumberStyles.HexNumber, null, out value)) return value;
                }
                else
                {
                    if (uint.TryParse(param, out value)) return value;
                }
            }
            return 0;
        }

        /// <summary>
        /// return param string as hexa timestamp, datetime or current datetime
        /// </summary>
        public static int ParseTimestamp(string param)
        {
            if (param != null && param != string.Empty)
            {
                //From timestamp
                Int64 value;
                if (param.StartsWith("0x"))
                {
                    param = param.Replace("0x", string.Empty);
                    // Values above int.MaxValue wrap to negative numbers when cast to int.
                    if (Int64.TryParse(param, NumberStyles.HexNumber, null, out value)) return (int)value;
                }
                else
                {
                    if (Int64.TryParse(param, out value)) return (int)value;

                    //From DateTime
                    DateTime dt;
                    // The fallback date text is parsed with the current culture and converted to
                    // seconds since 1970, rounded to the nearest second.
                    if (DateTime.TryParse(param, out dt))
                    {
                        value = (dt.Ticks - EpochZeroDateTime.Ticks + 5000000) / 10000000;
                        return (int)value;
                    }
                }
            }
            return 0;
        }

        static char[] _period_separators = new char[] { ' ', ':', '.', ',', '-' };

        /// <summary>
        /// return a number of minubtes in the current day
        /// </summary>
        public static int ParseTimeMinutes(string param)
        {
            if (param != null && param != string.Empty)
            {
                int res = 0;
                // The text must split into exactly two parts, hours and minutes. For example,
                // "08:30" or "8.30" give 510. A part that fails to parse adds nothing.
                string[] strings = param.Split(DataHelper._period_separators);
                if (strings.Length == 2)
                {
                    int val;
                    if (int.TryParse(strings[0], out val)) res += val * 60;
                    if (int.TryParse(strings[1], out val)) res += val;
                    // The result is clamped to 0..1440, both ends inclusive.
                    if (res < 0) res = 0;
                    if (res > 1440) res = 1440;
                    return res;
                }
            }
            return 0;
        }

        /// <summary>
        /// return param as U32 value converted as string
        /// </summary>
        public static string ParseIpAddress(string param)
        {
            if (param != null && param != string.Empty)
            {
                if (param.StartsWith("0x"))
                {
                    param = param.Replace("0x", string.Empty);
                    uint value;
                    if (uint.TryParse(param, NumberStyles.HexNumber, null, out value)) return IPAddress.Parse(value.ToString()).ToString();
                }
                else
                {
                    IPAddress address;
                    if (IPAddress.TryParse(param, out address))
                    {
                        return address.ToString();
                    }
                }
            }
            return "0.0.0.0";
        }

        /// <summary>
        /// return param as U32 value from from string
        /// </summary>
        public static uint ParseIpAddressToU32(string param)
        {
            if (param != null && param != string.Empty)
            {
                if (param.StartsWith("0x"))
                {
                    param = param.Replace("0x", string.Empty);
                    uint value;
                    if (uint.TryParse(param, NumberStyles.HexNumber, null, out value)) return value;
                }
                else
                {
                    IPAddress address;
                    if (IPAddress.TryParse(param, out address))
                    {
                        Byte[] array = address.GetAddressBytes();
                        return array[3] | ((uint)(array[2]) << 8) | ((uint)(array[1]) << 16) | ((uint)(array[0]) << 24);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// return param as S64 value from from string
        /// </summary>
        public static Int64 ParseIpAddressToS64(string param)
        {
            if (param != null && param != string.Empty)
            {
                if (param.StartsWith("0x"))
                {
                    param = param.Replace("0x", string.Empty);
                    UInt32 value;
                    // The hex value is parsed as UInt32 before widening, so the result is never
                    // negative.
                    if (UInt32.TryParse(param, NumberStyles.HexNumber, null, out value)) return value;
                }
                else
                {
                    IPAddress address;
                    if (IPAddress.TryParse(param, out address))
                    {
                        Byte[] array = address.GetAddressBytes();
                        return array[3] | ((Int64)(array[2]) << 8) | ((Int64)(array[1]) << 16) | ((Int64)(array[0]) << 24);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// return param as S32 value from from string
        /// </summary>
        public static int ParseS32(string param)
        {
            if (param != null && param != string.Empty)
            {
                int value;
                if (param.StartsWith("0x"))
                {
                    param = param.Replace("0x", string.Empty);
                    if (int.TryParse(param, NumberStyles.HexNumber, null, out value)) return value;
                }
                else
                {
                    if (int.TryParse(param, out value)) return value;
                }
            }
            return 0;
        }

        /// <summary>
        /// return param as U64 value from from string
        /// </summary>
        public static UInt64 ParseU64(string param)
        {
            if (param != null && param != string.Empty)
            {
                UInt64 value;
                if (param.StartsWith("0x"))
                {
                    param = param.Replace("0x", string.Empty);
                    if (UInt64.TryParse(param, NumberStyles.HexNumber, null, out value)) return value;
                }
                else
                {
                    if (UInt64.TryParse(param, out value)) return value;
                }
            }
            return 0;
        }

        /// <summary>
        /// return param as S64 value from from string
        /// </summary>
        public static Int64 ParseS64(string param)
        {
            if (param != null && param != string.Empty)
            {
                Int64 value;
                if (param.StartsWith("0x"))
                {
                    param = param.Replace("0x", string.Empty);
                    if (Int64.TryParse(param, NumberStyles.HexNumber, null, out value)) return value;
                }
                else
                {
                    if (Int64.TryParse(param, out value)) return value;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// return param as float value from from string
        /// </summary>
        public static float ParseF32(string param)
        {
            float value;
            if (param != null && param != string.Empty && float.TryParse(param, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            return 0.0F;
        }

        /// <summary>
        /// return param as double value from from string
        /// </summary>
        public static double ParseF64(string param)
        {
            double value;
            if (param != null && param != string.Empty && double.TryParse(param, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return value;
            return 0.0;
        }

        /// <summary>
        /// return param as decima value from from string, taking care of 'CULTURE/InvariantCulture' format
        /// </summary>
        public static decimal ParseDecimal(string param)
        {
            if (param != null && param != string.Empty) 
            {
                decimal value;
                // If the text contains the current culture's decimal separator, it is parsed with
                // that culture; otherwise it is parsed as invariant. For example, in a culture
                // using ',', both "1,5" and "1.5" give 1.5.
                if (param.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    if (decimal.TryParse(param, out value)) return value;
                }
                else
                {
                    if (decimal.TryParse(param, NumberStyles.Number, CultureInfo.InvariantCulture, out value)) return value;
                }
            }
            return 0.0m;
        }
        #endregion

        #region Connector

        /// <summary>
        /// Parse the value of a Point 'Target_xxx' value
        /// </summary>
        public static string ParseTargetKey(string value)
        {
            if (value != null && value != string.Empty)
            {
                // This returns the text before the first '_'. Text with no '_' is returned whole.
                return value.Split('_')[0];
            }
            return null;
        }

        /// <summary>
        /// Parse a device 'base7.bin' or 'base80.2'
        /// </summary>
        public static int ParseVersion(string value)
        {
            if (value != null && value != string.Empty)
            {
                // A single part is returned as-is. Two parts are packed as version * 100 +
                // release, with each part kept to its last two digits. For example, "80.2" gives
                // 8002, and three or more parts give 0.
                string[] array = value.Split('.');

                //Old format: just version
                if (array.Length == 1)
                {
                    int version;
                    if (int.TryParse(array[0], out version)) return version;
                }
                else
                {
                    //New format: version.release
                    int version;
                    int release;
                    if (array.Length == 2 && int.TryParse(array[0], out version) && int.TryParse(array[1], out release))
                    {
                        // A release of 10 or more overlaps the version digits once the value is
                        // formatted back. For example, "7.10" gives 710, and StringVersion shows
                        // it as "7.10".
                        return (version % 100) * 100 + (release % 100);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Parse a device 'base7.03' or 'base80.25'
        /// </summary>
        public static int ParseCode(string value)
        {
            if (value != null && value != string.Empty)
            {
                string[] array = value.Split('.');

                //Old format: just code
                if (array.Length == 1)
                {
                    int code;
                    if (int.TryParse(array[0], out code)) return code;
                }
                else
                {
                    //New format: code.release
                    int code;
                    int release;
                    if (array.Length == 2 && int.TryParse(array[0], out code) && int.TryParse(array[1], out release))
                    {
                        // The code is kept to three digits and the release to one: code * 10 +
                        // release. For example, "80.25" gives 805, so only the last digit of the
                        // release survives.
                        return (code % 1000) * 10 + (release % 10);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Return a device 'base.12' element name. The format is {name}.{idx}
        /// </summary>
        public static string StringElementName(string name, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            // A negative idx leaves the index out, giving just "{name}".
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Return a device 'base.name' element name. The format is {name}.{subname}
        /// </summary>
        public static string StringElementName(string name, string subname)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            sb.Append(".");
            sb.Append(subname);
            return sb.ToString();
        }

        /// <summary>
        /// Return a device 'base.name.12' element name. The format is {name}.{subname}.{idx12}
        /// </summary>
        public static string StringElementName(string name, string subname, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            sb.Append(".");
            sb.Append(subname);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Return a device 'base.12.name' element name. The format is {name}.{idx12}.{subname}
        /// </summary>
        public static string StringElementName(string name, int idx, string subname)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            sb.Append(".");
            sb.Append(subname);
            return sb.ToString();
        }

        /// <summary>
        /// Return a device 'base.12.name12' element name. The format is {name}.{idx12}.{subname}.{subidx12}
        /// </summary>
        public static string StringElementName(string name, int idx, string subname, int subidx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            sb.Append(".");
            sb.Append(subname);
            if (subidx >= 0)
            {
                sb.Append(".");
                sb.Append(subidx.ToString());
            }
            return sb.ToString();
        }

        public static string StringElementLabelZeroBase(string label, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(label);
            // The index is written zero-based. For example, ("In", 0) gives "In0".
            if (idx >= 0) sb.Append(idx.ToString());
            return sb.ToString();
        }

        public static string StringElementLabel(string label, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(label);
            // Labels are one-based, so idx 0 gives "Label1". An idx of -1 becomes 0 and writes no
            // number.
            idx++;
            if (idx > 0) sb.Append(idx.ToString());
            return sb.ToString();
        }

        public static string StringElementLabel(string label, string sublabel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(label);
            sb.Append("_");
            sb.Append(sublabel);
            return sb.ToString();
        }

        public static string StringElementLabel(string label, int idx, int subidx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(label);
            idx++;
            if (idx > 0) sb.Append(idx.ToString());
            // A subidx of -1 adds no "_n" suffix. For example, ("Out", 0, 1) gives "Out1_2".
            subidx++;
            if (subidx > 0)
            {
                sb.Append("_");
                sb.Append(subidx.ToString());
            }
            return sb.ToString();
        }

        public static string StringElementLabel(string label, int idx, string sublabel, int subidx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(label);
            idx++;
            if (idx > 0) sb.Append(idx.ToString());
            sb.Append("_");
            sb.Append(sublabel);
            subidx++;
            if (subidx > 0) sb.Append(subidx.ToString());
            return sb.ToString();
        }

        public static string StringElementDescription(string format, int idx)
        {
            // The format receives the one-based index as {0}. An idx below 0 or a null format
            // yields an empty string.
            idx++;
            StringBuilder sb = new StringBuilder();
            if (format != null && idx > 0)
            {
                sb.Append(string.Format(format, idx.ToString()));
            }
            return sb.ToString();
        }

        public static string StringParamName(string prefix, string param)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(param);
            return sb.ToString();
        }

        public static string StringParamName(string name, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            return sb.ToString();
        }

        public static string StringParamName(string name, int idx, string subname)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            sb.Append(".");
            sb.Append(subname);
            return sb.ToString();
        }

        public static string StringParamName(string name, int idx, string subname, int subidx, string subsubname)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(name);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            sb.Append(".");
            sb.Append(subname);
            if (subidx >= 0)
            {
                sb.Append(".");
                sb.Append(subidx.ToString());
            }
            sb.Append(".");
            sb.Append(subsubname);
            return sb.ToString();
        }

        public static string StringParamName(string prefix, string name, int idx)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(".");
            sb.Append(name);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            return sb.ToString();
        }

        public static string StringParamName(string prefix, string name, int idx, string subname)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);
            sb.Append(".");
            sb.Append(name);
            if (idx >= 0)
            {
                sb.Append(".");
                sb.Append(idx.ToString());
            }
            sb.Append(".");
            sb.Append(subname);
            return sb.ToString();
        }

        public static string StringVersion(int value)
        {
            // This reverses ParseVersion. For example, 8002 gives "80.2". The release is not
            // zero-padded, so 8020 gives "80.20".
            int version = (value / 100) % 100;
            int release = value % 100;
            StringBuilder sb = new StringBuilder();
            sb.Append(version.ToString());
            sb.Append(".");
            sb.Append(release.ToString());
            return sb.ToString();
        }

        public static string StringCode(int value)
        {
            // This reverses ParseCode. For example, 805 gives "80.5".
            int code = (value / 10) % 1000;
            int release = value % 10;
            StringBuilder sb = new StringBuilder();
            sb.Append(code.ToString());
            sb.Append(".");
            sb.Append(release.ToString());
            return sb.ToString();
        }

        public static string StringU16Hex(int value)
        {
            if (value == 0) return _value_U16Hex_min;
            // Values at or above 0xffff are clamped to "0xffff".
            if (value >= 0xffff) return _value_U16Hex_max;
            return string.Format(_format_hex, value.ToString("X4"));
        }

        public static string StringU8Hex(int value)
        {
            if (value == 0) return _value_U8Hex_min;
            if (value >= 0xff) return _value_U8Hex_max;
            return string.Format(_format_hex, value.ToString("X2"));
        }

        public static Int64 CovertDatetimeToTimestamp(DateTime dt)
        {
            // This uses the same rounding as ParamTimestamp, to the nearest whole second since
            // 1970.
            return ((dt.Ticks - DataHelper.EpochZeroDateTime.Ticks) + 5000000) / 10000000;
        }

        public static DateTime CovertTimestampToDatetime(int timestamp)
        {
            // Each second is 10,000,000 ticks, added to the 1970 epoch. A negative timestamp gives
            // a date before 1970.
            return new DateTime(((Int64)(timestamp)) * 10000000 + DataHelper.EpochZeroDateTime.Ticks);
        }

        public static string CovertU32ToIpAddress(UInt32 ip)
        {
            return IPAddress.Parse(ip.ToString()).ToString();
        }

        public static IPAddress CovertStringToIpAddress(string param)
        {
            IPAddress value;
            if (param != null && param != string.Empty && IPAddress.TryParse(param, out value)) return value;
            return new System.Net.IPAddress((long)0);
        }

        /// <summary>
        /// Parse a CloudPlatform from its name
        /// </summary>
        public static CloudPlatform ParseCloudClientPlatform(string value)
        {
            // The name is matched case-sensitively against the enum names before Enum.Parse is
            // called, so an unknown name falls back to CUSTOM instead of throwing.
            return (value != null && value != string.Empty && Enum.GetNames(typeof(CloudPlatform)).Contains(value)) ? (CloudPlatform)Enum.Parse(typeof(CloudPlatform), value) : CloudPlatform.CUSTOM;
        }

        /// <summary>
        /// Parse an ApplicationLanguage from its name
        /// </summary>
        public static ApplicationLanguage ParseApplicationLanguage(string value)
        {
            return (value != null && value != string.Empty && Enum.GetNames(typeof(ApplicationLanguage)).Contains(value)) ? (ApplicationLanguage)Enum.Parse(typeof(ApplicationLanguage), value) : ApplicationLanguage.DEFAULT;
        }

        /// <summary>
        /// Parse an EventNotifyFlag from its name
        /// </summary>
        public static Seal.Workspace.EventNotifyFlag ParseEventNotifyFlag(string name)
        {
            return (name != null && name != string.Empty && Enum.GetNames(typeof(Seal.Workspace.EventNotifyFlag)).Contains(name)) ? (Seal.Workspace.EventNotifyFlag)Enum.Parse(typeof(Seal.Workspace.EventNotifyFlag), name) : Seal.Workspace.EventNotifyFlag.Nothing;
        }

        /// <summary>
        /// Parse an ActionCodeFormat from its name
        /// </summary>
        public static ActionCodeFormat ParseActionCodeFormat(string value)
        {
            return (value != null && value != string.Empty && Enum.GetNames(typeof(ActionCodeFormat)).Contains(value)) ? (ActionCodeFormat)Enum.Parse(typeof(ActionCodeFormat), value) : ActionCodeFormat.CODE;
        }

        /// <summary>
        /// Parse a PointDataTypeKey from its name
        /// </summary>
        public static PointDataTypeKey ParsePointDataTypeKey(string key)
        {
            return (key != null && key != string.Empty && Enum.GetNames(typeof(PointDataTypeKey)).Contains(key)) ? (PointDataTypeKey)Enum.Parse(typeof(PointDataTypeKey), key) : PointDataTypeKey.U16;
        }

        /// <summary>
        /// Parse a PointDataClass from its name
        /// </summary>
        public static PointDataClass ParsePointDataType(string name)
        {
            return (name != null && name != string.Empty && Enum.GetNames(typeof(PointDataClass)).Contains(name)) ? (PointDataClass)Enum.Parse(typeof(PointDataClass), name) : PointDataClass.UNDEF;
        }

        /// <summary>
        /// Parse a PointValueType from its name
        /// </summary>
        public static PointValueType ParsePointValueType(string name)
        {
            return (name != null && name != string.Empty && Enum.GetNames(typeof(PointValueType)).Contains(name)) ? (PointValueType)Enum.Parse(typeof(PointValueType), name) : PointValueType.UNDEF;
        }

        /// <summary>
        /// Parse a PointAggregateType from its name
        /// </summary>
        public static PointAggregateType ParsePointAggregateType(string name)
        {
            return (name != null && name != string.Empty && Enum.GetNames(typeof(PointAggregateType)).Contains(name)) ? (PointAggregateType)Enum.Parse(typeof(PointAggregateType), name) : PointAggregateType.UNDEF;
        }

        public static ProcessFunctionKey ParseProcessFunctionKey(string key)
        {
            if (key != null && key != string.Empty)
            {
                // Keys use '.' where the enum member names use '_', since identifiers cannot
                // contain dots.
                string name = key.Replace(".", "_");
                if (Enum.GetNames(typeof(ProcessFunctionKey)).Contains(name)) return (ProcessFunctionKey)Enum.Parse(typeof(ProcessFunctionKey), name);
            }
            return ProcessFunctionKey.NONE;
        }

        public static ModbusFilterKey ParseModbusFilterKey(string name)
        {
            return (name != null && name != string.Empty && Enum.GetNames(typeof(ModbusFilterKey)).Contains(name)) ? (ModbusFilterKey)Enum.Parse(typeof(ModbusFilterKey), name) : ModbusFilterKey.NONE;
        }

        public static ModbusActionKey ParsePointFunctionKey(string name)
        {
            if (name != null && name != string.Empty)
            {
                name = name.Replace('.', '_');
                if (Enum.GetNames(typeof(ModbusActionKey)).Contains(name)) return (ModbusActionKey)Enum.Parse(typeof(ModbusActionKey), name);
            }
            return ModbusActionKey.NONE;
        }

        #endregion


        #region URL

        static string _prefix_http = "http://";
        static string _prefix_https = "https://";

        /// <summary>
        /// Add a http:// or https:// prefix to a string
        /// </summary>
        public static string AddUrlPrefix(string url, UrlPrefixType prefix)
        {
            if (url != null)
            {
                // The whole URL is lowercased, including any path or query.
                if (prefix == UrlPrefixType.HTTP) return _prefix_http + url.ToLower();
                if (prefix == UrlPrefixType.HTTPS) return _prefix_https + url.ToLower();
            }
            return url;
        }

        /// <summary>
        /// Add a http:// or https:// prefix to a string
        /// </summary>
        public static string AddUrlHttpPrefix(string url, bool ssl)
        {
            if (url != null)
            {
                if (ssl) return _prefix_https + url.ToLower();
                return _prefix_http + url.ToLower();
            }
            return url;
        }

        /// <summary>
        /// Test if a string starts with http:// or https://
        /// </summary>
        public static UrlPrefixType ParseUrlPrefixType(string url)
        {
            if (url != null)
            {
                if (url.ToLower().StartsWith(_prefix_http)) return UrlPrefixType.HTTP;
                if (url.ToLower().StartsWith(_prefix_https)) return UrlPrefixType.HTTPS;
                return UrlPrefixType.NONE;
            }
            // A null URL returns ERROR, which is kept separate from NONE (no prefix present).
            return UrlPrefixType.ERROR;
        }

        #endregion

        #region File management

        /// <summary>
        /// Epoch DateTime (1/1/1970)
        /// </summary>
        public static DateTime EpochZeroDateTime = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// Return a string without \ and / (for download)
        /// </summary>
        public static string SafePathString(string text)
        {
            // The separators are removed rather than replaced, so "a/b" becomes "ab".
            if (text == null || text == string.Empty) return text;
            return text.Replace("\\", string.Empty).Replace("/", string.Empty);
        }

        #endregion

    }
}
