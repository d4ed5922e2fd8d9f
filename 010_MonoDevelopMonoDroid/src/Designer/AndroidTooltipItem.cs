/*
 * Wraps an AndroidValueAnnotation as a tooltip item, with equality and hashing based only on the
 * annotated attribute's name and value, so items over different offsets can still compare equal.
 */
namespace MonoDevelop.MonoDroid.Designer
{
	using MonoDevelop.Xml.Dom;
	using System;
	using Mono.TextEditor;

	class AndroidTooltipItem : TooltipItem, IEquatable<AndroidTooltipItem>
	{
		public AndroidTooltipItem (AndroidValueAnnotation annotation, int offset, int length) : base (annotation, offset, length)
		{
		}

		public AndroidValueAnnotation Annotation {
			get {
				return (AndroidValueAnnotation) Item;
			}
		}

		public override bool Equals (object obj)
		{
			var ati = obj as AndroidTooltipItem;
			return ati != null && Equals (ati);
		}

		public bool Equals (AndroidTooltipItem other)
		{
			var a = Annotation.Attribute;
			var b = other.Annotation.Attribute;

			return a.Name == b.Name && a.Value == b.Value;
		}

		public override int GetHashCode ()
		{
			var a = Annotation.Attribute;
			// XORing the name and value hashes keeps this consistent with Equals, which compares
			// only those two fields.
			return a.Name.GetHashCode () ^ a.Value.GetHashCode ();
		}
	}
}
