using Xamarin.InsightsCore.Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore.Json
{
	internal enum ResourceKind
	{
		Identity,
		RawException,
		DeviceInfo,
		CrashBlob,
		Track,
	}

	/// <summary>
	/// The common part of the entries that are sent: the linked identity and the time of the entry.
	/// ToString gives the entry's JSON.
	/// </summary>
	internal abstract class Envelope
	{
		[JsonIgnore]
		public readonly ResourceKind Kind;

		[EncodeAsCamelCase]
		public readonly string LinkedIdentity;

		[EncodeAsCamelCase]
		public readonly long Timestamp;

		protected Envelope (ResourceKind kind, string linkedIdentity)
		{
			Kind = kind;
			LinkedIdentity = linkedIdentity;
			Timestamp = Utilities.GetMillisecondsSinceEpoch ();
		}

		[JsonIgnore]
		public int ApiRevision {
			get { return 1; }
		}

		public override string ToString ()
		{
			return TinyJson.Serialize (this);
		}
	}
}
