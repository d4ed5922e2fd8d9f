/*
 * Wraps the results of a parsed Forms XAML document as an NRefactory unresolved file, so that
 * type-system lookups can map a text location to its type or member. Types, file name and errors
 * are copied from the document at construction, and the write time is read from disk at that
 * moment.
 */
using System;
using ICSharpCode.NRefactory.TypeSystem;
using System.Collections.Generic;
using System.Linq;
using MonoDevelop.Ide.TypeSystem;
using System.IO;

namespace XamarinStudio.Forms
{
	[Serializable]
	class XamlUnresolvedFile : IUnresolvedFile
	{
		public XamlUnresolvedFile(FormsParsedDocument doc)
		{
			TopLevelTypeDefinitions = doc.TopLevelTypeDefinitions;
			FileName = doc.FileName;
			LastWriteTime = File.GetLastWriteTimeUtc(FileName);
			Errors = doc.Errors;
		}

		public IUnresolvedTypeDefinition GetTopLevelTypeDefinition(ICSharpCode.NRefactory.TextLocation location)
		{
			// Returns the first top-level type whose region contains the location, or null if none
			// does.
			return TopLevelTypeDefinitions.FirstOrDefault(t => t.Region.IsInside(location));
		}

		public IUnresolvedTypeDefinition GetInnermostTypeDefinition(ICSharpCode.NRefactory.TextLocation location)
		{
			IUnresolvedTypeDefinition result = null;

			IUnresolvedTypeDefinition type = GetTopLevelTypeDefinition(location);
			// Descends into nested types for as long as one contains the location, and returns the
			// deepest match.
			while (type != null)
			{
				result = type;
				type = result.NestedTypes.FirstOrDefault(t => t.Region.IsInside(location));
			}

			return result;
		}

		public IUnresolvedMember GetMember(ICSharpCode.NRefactory.TextLocation location)
		{
			var type = GetInnermostTypeDefinition(location);
			if (type == null)
				return null;
			
			return type.Members.FirstOrDefault(e => e.Region.IsInside(location));
		}

		public string FileName { get; private set; }
		public DateTime? LastWriteTime { get; set; }
		public IList<IUnresolvedTypeDefinition> TopLevelTypeDefinitions { get; private set; }
		/// <summary>
		/// A new empty list is returned on every read.
		/// </summary>
		public IList<IUnresolvedAttribute> AssemblyAttributes { get { return new List<IUnresolvedAttribute>(); } }
		public IList<IUnresolvedAttribute> ModuleAttributes { get { return new List<IUnresolvedAttribute>(); } }
		public IList<Error> Errors { get; private set; }
	}
}
