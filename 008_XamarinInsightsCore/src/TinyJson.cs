/*
 * Serialize makes one StringBuilder, and Write picks a shape by the value's runtime type. Write
 * recurses through WriteMember for dictionary entries, exception parts and object members, and
 * directly for list items. WriteString quotes every name and text. The order of the type tests
 * decides the output, since strings and dictionaries are also enumerable. No whitespace is
 * written.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// Writes the library's own objects as JSON: their public fields and properties, named and left
	/// out as their attributes say. Framework objects other than primitives, dictionaries, lists and
	/// exceptions are written by their ToString.
	/// </summary>
	internal static class TinyJson
	{
		public static string Serialize (object value)
		{
			var builder = new StringBuilder ();
			Write (builder, value);
			return builder.ToString ();
		}

		static void Write (StringBuilder builder, object value)
		{
			if (value == null) {
				builder.Append ("null");
			} else if (value is string || value is char || value is Enum) {
				WriteString (builder, value.ToString ());
			} else if (value is bool) {
				builder.Append ((bool)value ? "true" : "false");
			} else if (value is IFormattable && value.GetType ().IsPrimitive || value is decimal) {
				builder.Append (((IFormattable)value).ToString (null, CultureInfo.InvariantCulture));
			} else if (value is IDictionary) {
				builder.Append ('{');
				bool first = true;
				foreach (DictionaryEntry entry in (IDictionary)value) {
					WriteMember (builder, ref first, entry.Key.ToString (), entry.Value);
				}
				builder.Append ('}');
			} else if (value is Exception) {
				var exception = (Exception)value;
				builder.Append ('{');
				bool first = true;
				WriteMember (builder, ref first, "type", exception.GetType ().FullName);
				WriteMember (builder, ref first, "message", exception.Message);
				WriteMember (builder, ref first, "stackTrace", exception.StackTrace);
				// Report puts the caller's extra data in the exception's Data.
				if (exception.Data.Count > 0)
					WriteMember (builder, ref first, "data", exception.Data);
				builder.Append ('}');
			} else if (value is IEnumerable) {
				builder.Append ('[');
				bool first = true;
				foreach (var item in (IEnumerable)value) {
					if (!first)
						builder.Append (',');
					first = false;
					Write (builder, item);
				}
				builder.Append (']');
			} else if (value.GetType ().Assembly == typeof (TinyJson).Assembly) {
				WriteObject (builder, value);
			} else {
				WriteString (builder, value.ToString ());
			}
		}

		static void WriteObject (StringBuilder builder, object value)
		{
			builder.Append ('{');
			bool first = true;
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
			var type = value.GetType ();
			// Fields come before properties. Indexers and unreadable properties are left out
			// because GetValue could not read them without arguments.
			var members = type.GetFields (flags).Cast<MemberInfo> ()
				.Concat (type.GetProperties (flags).Where (p => p.CanRead && p.GetIndexParameters ().Length == 0));
			foreach (var member in members) {
				if (member.IsDefined (typeof (JsonIgnore), true))
					continue;
				var fieldType = (JsonFieldType)member.GetCustomAttributes (typeof (JsonFieldType), true).FirstOrDefault ();
				// The member is dropped when IgnoredType shares any bit with
				// Device.DisabledCollectionTypes, e.g. 4 & 12 gives 4, so the member is skipped.
				if (fieldType != null && (Device.DisabledCollectionTypes & fieldType.IgnoredType) != 0)
					continue;
				var name = member.IsDefined (typeof (EncodeAsCamelCase), true) ? CamelCase (member.Name) : member.Name;
				var field = member as FieldInfo;
				WriteMember (builder, ref first, name, field != null ? field.GetValue (value) : ((PropertyInfo)member).GetValue (value, null));
			}
			builder.Append ('}');
		}

		static void WriteMember (StringBuilder builder, ref bool first, string name, object value)
		{
			// first is passed by ref and shared across calls, so every member except the first
			// gets a leading comma.
			if (!first)
				builder.Append (',');
			first = false;
			WriteString (builder, name);
			builder.Append (':');
			Write (builder, value);
		}

		/// <summary>
		/// Lower-cases the leading capitals: "TrackId" gives "trackId", "OS" gives "os", "ApplicationID" gives "applicationID".
		/// </summary>
		static string CamelCase (string name)
		{
			// Counts the leading capitals and keeps the last one when it starts a lower-case word:
			// "URLPath" counts 4, drops to 3, and gives "urlPath". An empty name gives "".
			int upper = 0;
			while (upper < name.Length && char.IsUpper (name [upper]))
				upper++;
			if (upper > 1 && upper < name.Length)
				upper--;
			return name.Substring (0, upper).ToLowerInvariant () + name.Substring (upper);
		}

		static void WriteString (StringBuilder builder, string text)
		{
			builder.Append ('"');
			foreach (var c in text) {
				switch (c) {
				case '"': builder.Append ("\\\""); break;
				case '\\': builder.Append ("\\\\"); break;
				case '\n': builder.Append ("\\n"); break;
				case '\r': builder.Append ("\\r"); break;
				case '\t': builder.Append ("\\t"); break;
				default:
					if (c < ' ')
						builder.Append ("\\u").Append (((int)c).ToString ("x4"));
					else
						builder.Append (c);
					break;
				}
			}
			builder.Append ('"');
		}
	}
}
