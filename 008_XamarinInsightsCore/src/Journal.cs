using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// The queue of blobs waiting to be sent, saved as one file named after its timestamp and api
	/// key. Its text is a JSON array of the blobs, which JournalDeSerializeMatcher reads back.
	/// </summary>
	internal class Journal
	{
		readonly ConcurrentQueue<ApiBlob> blobs = new ConcurrentQueue<ApiBlob> ();

		public readonly int Timestamp;
		public readonly string JournalName;

		public Journal (string apiKey)
			: this (Utilities.GetUnixTimestamp (), null)
		{
			JournalName = string.Format (Resources.JournalFilename, Timestamp, apiKey, Guid.NewGuid ().ToString ("N"));
		}

		/// <summary>
		/// A new journal that carries over the blobs still queued in the previous one.
		/// </summary>
		public Journal (string apiKey, Journal previous)
			: this (apiKey)
		{
			foreach (var blob in previous.blobs)
				blobs.Enqueue (blob);
		}

		Journal (int timestamp, string journalName)
		{
			Timestamp = timestamp;
			JournalName = journalName;
		}

		public int Count {
			get { return blobs.Count; }
		}

		public long ApproximateJournalSizeInBytes {
			get { return blobs.Sum (b => (long)(b.DataString ?? "").Length + (b.Endpoint ?? "").Length + 64); }
		}

		public string JsonRepresentation {
			get { return "[" + string.Join (",", blobs.Select (TinyJson.Serialize)) + "]"; }
		}

		public void Enqueue (ApiBlob blob)
		{
			blobs.Enqueue (blob);
		}

		public ApiBlob Dequeue ()
		{
			ApiBlob blob;
			if (!blobs.TryDequeue (out blob))
				throw new InvalidOperationException ("The journal is empty");
			return blob;
		}

		/// <summary>
		/// Saves the journal, which is left on disk for a later send.
		/// </summary>
		public void Close ()
		{
			IOWriter.WriteDiskImage (JournalName, JsonRepresentation);
		}

		internal static Journal Load (string journalName, int timestamp, string text)
		{
			var journal = new Journal (timestamp, journalName);
			foreach (Match m in Regex.Matches (text, Resources.JournalDeSerializeMatcher)) {
				journal.Enqueue (new ApiBlob (UnescapeJson (m.Groups ["endpoint"].Value), int.Parse (m.Groups ["apiRevision"].Value), UnescapeJson (m.Groups ["dataString"].Value)));
			}
			return journal;
		}

		static string UnescapeJson (string text)
		{
			var builder = new StringBuilder ();
			for (int i = 0; i < text.Length; i++) {
				char c = text [i];
				if (c != '\\' || i + 1 >= text.Length) {
					builder.Append (c);
					continue;
				}
				c = text [++i];
				switch (c) {
				case 'n': builder.Append ('\n'); break;
				case 'r': builder.Append ('\r'); break;
				case 't': builder.Append ('\t'); break;
				case 'b': builder.Append ('\b'); break;
				case 'f': builder.Append ('\f'); break;
				case 'u': builder.Append ((char)Convert.ToInt32 (text.Substring (i + 1, 4), 16)); i += 4; break;
				default: builder.Append (c); break;
				}
			}
			return builder.ToString ();
		}
	}

	internal static class JournalManager
	{
		/// <summary>
		/// The saved journal of this api key with the lowest timestamp, or null.
		/// </summary>
		public static Journal GetOldestJournal (string apiKey)
		{
			var oldest = Device.PlatformServices.GetDirectoryListing ()
				.Select (path => Regex.Match (System.IO.Path.GetFileName (path), "^" + Resources.JournalFilenameMatch + "$"))
				.Where (m => m.Success && m.Groups ["apikey"].Value == apiKey)
				.OrderBy (m => long.Parse (m.Groups ["timestamp"].Value))
				.FirstOrDefault ();
			if (oldest == null)
				return null;
			return Journal.Load (oldest.Value, int.Parse (oldest.Groups ["timestamp"].Value), IOWriter.ReadDiskImage (oldest.Value));
		}

		public static void DeleteJournal (string journalName)
		{
			Device.PlatformServices.DeleteFile (journalName);
		}
	}
}
