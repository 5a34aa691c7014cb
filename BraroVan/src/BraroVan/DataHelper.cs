using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace BraroVan {
	public static class DataHelper {

		/// <summary>
		/// Accepts "+" followed only by digits, with no length check; a lone "+" passes because the
		/// digit loop never runs.
		/// </summary>
		public static bool IsValidCountryPrefixNumber(string text) {
			if (text == null || text == string.Empty) return false;
			if (text[0] != '+') return false;
			for (int i = 1; i < text.Length; i++) {
				if (!char.IsDigit(text[i])) return false;
			}
			return true;
		}

		/// <summary>
		/// Same rule as IsValidCountryPrefixNumber: "+38591" passes and "+385 91" fails on the
		/// space.
		/// </summary>
		public static bool IsValidE164PhoneNumber(string text) {
			if (text == null || text == string.Empty) return false;
			if (text[0] != '+') return false;
			for (int i = 1; i < text.Length; i++) {
				if (!char.IsDigit(text[i])) return false;
			}
			return true;
		}

		/// <summary>
		/// The first character may be "+" or a digit and the rest must be digits, so "0911" passes
		/// and "09-11" fails.
		/// </summary>
		public static bool IsValidPhoneNumber(string text) {
			if (text == null || text == string.Empty) return false;
			if (text[0] != '+' && !char.IsDigit(text[0])) return false;
			for (int i = 1; i < text.Length; i++) {
				if (!char.IsDigit(text[i])) return false;
			}
			return true;
		}

		public static bool IsValidLabel(string text) {
			if (text == null || text == string.Empty) return false;
			return (text.IndexOfAny(_label_illegal_chars) == -1);
		}

		/// <summary>
		/// Unlike IsValidLabel, a null or empty name counts as valid.
		/// </summary>
		public static bool IsValidDeviceName(string text) {
			if (text == null || text == string.Empty) return true;
			return (text.IndexOfAny(_name_illegal_chars) == -1);
		}

		public static bool IsValidFolderName(string text) {
			if (text == null || text == string.Empty) return true;
			if (text.IndexOfAny(_folder_illegal_chars) != -1) return false;
			// is valid path separator inside folder name? return false
			if (text.Substring(1).IndexOfAny(_folder_path_separators) != -1) return false;
			return true;
		}

		public static bool ContainsPathSeparators(string text) {
			if (text == null || text == string.Empty) return false;
			// Skips the first character like IsValidFolderName, so "/x" gives false and "a:b"
			// gives true.
			return !(text.Substring(1).IndexOfAny(_folder_path_separators) == -1);
		}

		public static bool IsValidEmailAddress(string text) {
			if (text == null || text == string.Empty) return false;
			if (text.IndexOfAny(_email_illegal_chars) != -1) return false;
			// Only an '@' somewhere is required, and '@' is not in _email_illegal_chars, so "a@"
			// passes.
			if (text.Contains('@')) return true;
			return false;
		}

		public static bool IsValidIpAddress(string text) {
			if (text == null || text == string.Empty) return false;
			IPAddress ip;
			return IPAddress.TryParse(text, out ip);
		}

		public static bool IsValidURL(string text, bool nullable) {
			// The nullable flag alone decides the result for null or empty text; otherwise '/',
			// ':' and '?' stay allowed.
			if (text == null || text == string.Empty) return nullable;
			return (text.IndexOfAny(_url_illegal_chars) == -1);
		}

		public static bool IsValidPIN(string text) {
			if (text == null || text == string.Empty) return false;
			foreach (char c in text) {
				if (!char.IsDigit(c)) return false;
			}
			return true;
		}

		public static bool IsSafeXMLString(string text) {
			if (text == null || text == string.Empty) return true;
			return (text.IndexOfAny(_xml_illegal_chars) == -1);
		}

		public static string SafeXMLString(string text) {
			if (text == null || text == string.Empty) return text;
			// Strips rather than escapes, so "a<b>&c" becomes "abc"; this removes more characters
			// than IsSafeXMLString checks.
			return text.Replace("&", string.Empty).Replace("<", string.Empty).Replace(">", string.Empty).Replace("\"", string.Empty).Replace("'", string.Empty);
		}

		public static List<string[]> ParseCSV(Stream stream) {
			List<string[]> result = new List<string[]>();
			try {
				// Splits each line on ';' with no quote handling. Disposing the reader also closes
				// the caller's stream. A read exception is swallowed and the rows read so far are
				// returned.
				using (StreamReader reader = new StreamReader(stream)) {
					string line;
					while ((line = reader.ReadLine()) != null) {
						string[] row = line.Split(new char[] { ';' });
						result.Add(row);
					}
				}
			}
			catch (Exception) {
			}
			return result;
		}

		/// <summary>
		/// Epoch for every timestamp conversion here; it compares by ticks alone, so no time-zone
		/// shift is applied.
		/// </summary>
		public static DateTime DatetimeOrg = new DateTime(1970, 1, 1, 0, 0, 0);

		private static char[] _name_illegal_chars = new char[] { ' ', '!', '"', '#', '$', '%', '&', '\'', '/', '<', '>', '?', '@', '\\' };
		private static char[] _folder_illegal_chars = new char[] { ' ', '!', '"', '#', '$', '%', '&', '\'', ';', '<', '>', '?', '@', '[', ']', '{', '}', '|' };
		private static char[] _folder_path_separators = new char[] { '\\', '/', ':' };
		private static char[] _label_illegal_chars = new char[] { ' ', '!', '"', '#', '$', '%', '&', '\'', '/', '<', '>', '?', '\\' };
		private static char[] _email_illegal_chars = new char[] { ' ', '!', '"', '#', '$', '%', '&', '\'', '/', '<', '>', '?', '\\' };
		private static char[] _url_illegal_chars = new char[] { ' ', '!', '"', '#', '$', '%', '&', '\'', '<', '>' };
		private static char[] _xml_illegal_chars = new char[] { '"', '<', '>' };

		public static string StringParamName(string name, int idx) {
			// A negative idx yields the bare name; otherwise a dot and the index are appended, so
			// ("IO.IN", 3) gives "IO.IN.3".
			return (idx < 0) ? name : name + "." + idx.ToString();
		}
		
		public static string ParamBoolean(bool value) {
			return (!value) ? "F" : "T";
		}
		
		public static string ParamU8Hex(uint value) {
			// X2 is a minimum width, not a limit: 10 gives "0x0A" but 300 gives "0x12C". The same
			// holds for X4 and X8.
			return "0x" + value.ToString("X2");
		}
		
		public static string ParamU16Hex(uint value) {
			return "0x" + value.ToString("X4");
		}
		
		public static string ParamU32Hex(uint value) {
			return "0x" + value.ToString("X8");
		}
		
		public static string ParamU8(uint value) {
			return value.ToString();
		}
		
		public static string ParamU16(uint value) {
			return value.ToString();
		}
		
		public static string ParamU32(uint value) {
			return value.ToString();
		}

		public static string ParamS32(int value) {
			return value.ToString();
		}

		public static string ParamU64(ulong value) {
			return value.ToString();
		}

		public static string ParamS64(long value) {
			return value.ToString();
		}

		/// <summary>
		/// Float, double and decimal text uses the current culture, so the separator may be a
		/// comma. ParseF32, ParseF64 and ParseDecimal read it back the same way.
		/// </summary>
		public static string ParamF32(float value) {
			return value.ToString();
		}
		
		public static string ParamF64(double value) {
			return value.ToString();
		}

		public static string ParamDecimal(decimal value) {
			return value.ToString();
		}


		/// <summary>
		/// Treats value as an integer scaled by 10^places: (1234, 2) gives "12.34". A places value
		/// above 4, or a negative one, takes the five-decimal branch.
		/// </summary>
		public static string ParamDecimalFixed(decimal value, int places) {
			if (places == 0) {
				return value.ToString("F0");
			}
			else if (places == 1) {
				value /= 10;
				return value.ToString("F1");
			}
			else if (places == 2) {
				value /= 100;
				return value.ToString("F2");
			}
			else if (places == 3) {
				value /= 1000;
				return value.ToString("F3");
			}
			else if (places == 4) {
				value /= 10000;
				return value.ToString("F4");
			}
			else {
				value /= 100000;
				return value.ToString("F5");
			}
		}

		public static string ParamTimestamp(DateTime dt) {
			// Rounds to the nearest second by adding half a second (5,000,000 ticks of 100 ns):
			// 00:00:01.6 after the epoch gives 21,000,000 / 10,000,000 = 2, shown as "0x00000002".
			long secs = (dt.Ticks - DatetimeOrg.Ticks + 5000000)/10000000;
			return "0x" + secs.ToString("X8");
		}
		
		public static string ParamIpAddress(string addr) {
			uint _addr = 0;
			IPAddress ip;
			if (IPAddress.TryParse(addr, out ip)) {
				// param must be reverse!
				Byte[] a = ip.GetAddressBytes();
				_addr = (uint)(a[3] + (a[2] << 8) + (a[1] << 16) + (a[0] << 24));
			}
			return "0x" + _addr.ToString("X8");
		}

		public static bool ParseBoolean(string param) {
			if (param != null) {
				// Only the exact text "T" is true; "t", "True" and "1" give false.
				return (param == "T");
			}
			return false;
		}
		
		public static uint ParseU32(string param) {
			if (param != null && param != string.Empty) {
				uint _param;
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					if (uint.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						return _param;
					}
				}
				else {
					// try parse as decimal
					if (uint.TryParse(param, out _param)) {
						return _param;
					}
				}
			}
			return 0;
		}
		
		public static uint ParseTimestamp(string param) {
			if (param != null && param != string.Empty) {
				long _param;
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					if (long.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						// The cast to uint keeps the low 32 bits, so ParamTimestamp output comes
						// back unchanged.
						return (uint)_param;
					}
				}
				else {
					// try parse as decimal
					if (long.TryParse(param, out _param)) {
						return (uint)_param;
					}
					else {
						// try parse as datetime
						DateTime dt;
						if (DateTime.TryParse(param, out dt)) {
							// Date text is parsed in the current culture and rounded the same way
							// as ParamTimestamp.
							_param = (dt.Ticks - DatetimeOrg.Ticks + 5000000)/10000000;
							return (uint)_param;
						}
					}

				}
			}
			return 0;
		}
		
		public static string ParseIpAddress(string param) {
			if (param != null && param != string.Empty) {
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					uint _param;
					if (uint.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						// The value is turned into decimal text, and IPAddress.Parse accepts a
						// single number as a whole IPv4 address.
						return IPAddress.Parse(_param.ToString()).ToString();
					}
				}
				else {
					IPAddress ip;
					if (IPAddress.TryParse(param, out ip)) {
						return ip.ToString();
					}
				}
			}
			return "0.0.0.0";
		}

		public static uint ParseIpAddressToU32(string param) {
			if (param != null && param != string.Empty) {
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					uint _param;
					if (uint.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						return _param;
					}
				}
				else {
					IPAddress ip;
					if (IPAddress.TryParse(param, out ip)) {
						// param must be reverse!
						Byte[] a = ip.GetAddressBytes();
						return (uint)(a[3] + (a[2] << 8) + (a[1] << 16) + (a[0] << 24));
					}
				}
			}
			return 0;
		}

		public static long ParseIpAddressToS64(string param) {
			if (param != null && param != string.Empty) {
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					// if hex is for IPv4 must be uint
					uint _param;
					if (uint.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						return _param;
					}
				}
				else {
					IPAddress ip;
					if (IPAddress.TryParse(param, out ip)) {
						// param must be reverse!
						Byte[] a = ip.GetAddressBytes();
						// Widening the first octet to long before the shift keeps a top octet of
						// 128 or more positive.
						return a[3] + (a[2] << 8) + (a[1] << 16) + ((long)a[0] << 24);
					}
				}
			}
			return 0;
		}

		public static int ParseS32(string param) {
			if (param != null && param != string.Empty) {
				int _param;
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					// An int hex parse reads eight digits as two's complement, so "0xFFFFFFFF"
					// gives -1.
					if (int.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						return _param;
					}
				}
				else {
					// try parse as decimal
					if (int.TryParse(param, out _param)) {
						return _param;
					}
				}
			}
			return 0;
		}

		public static ulong ParseU64(string param) {
			if (param != null && param != string.Empty) {
				ulong _param;
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					if (ulong.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						return _param;
					}
				}
				else {
					// try parse as decimal
					if (ulong.TryParse(param, out _param)) {
						return _param;
					}
				}
			}
			return 0;
		}

		public static long ParseS64(string param) {
			if (param != null && param != string.Empty) {
				long _param;
				if (param.StartsWith("0x")) {
					// try parse as hexadecimal
					param = param.Replace("0x", string.Empty);
					if (long.TryParse(param, System.Globalization.NumberStyles.HexNumber, null, out _param)) {
						return _param;
					}
				}
				else {
					// try parse as decimal
					if (long.TryParse(param, out _param)) {
						return _param;
					}
				}
			}
			return 0;
		}

		public static float ParseF32(string param) {
			float _param;
			if (param != null && param != string.Empty) {
				if (float.TryParse(param, out _param)) {
					return _param;
				}
			}
			return 0;
		}

		public static double ParseF64(string param) {
			double _param;
			if (param != null && param != string.Empty) {
				if (double.TryParse(param, out _param)) {
					return _param;
				}
			}
			return 0;
		}

		public static decimal ParseDecimal(string param) {
			decimal _param;
			if (param != null && param != string.Empty) {
				if (decimal.TryParse(param, out _param)) {
					return _param;
				}
			}
			return 0.0M;
		}

		public static long CovertDatetimeToTimestamp(DateTime dt) {
			return (dt.Ticks - DatetimeOrg.Ticks + 5000000)/10000000;
		}
		
		public static DateTime CovertTimestampToDatetime(int timestamp) {
			// The long literal makes the multiplication 64-bit, so it cannot overflow int.
			// Negative values give dates before the epoch.
			long ticks = (timestamp * 10000000L) + DatetimeOrg.Ticks;
			return new DateTime(ticks);
		}
	
		public static string CovertU32ToIpAddress(uint ip) {
			return IPAddress.Parse(ip.ToString()).ToString();
		}

		public static IPAddress CovertStringToIpAddress(string param) {
			IPAddress ip;
			if (param != null && param != string.Empty) {
				if (IPAddress.TryParse(param, out ip)) {
					return ip;
				}
			}
			// Null, empty or unparsable text gives 0.0.0.0.
			return new IPAddress(0);
		}
	}

}
