namespace Xamarin.InsightsCore
{
    using Xamarin.InsightsCore.Attributes;

    /// <summary>
    /// One queued API request: endpoint, revision and payload.
    /// </summary>
    internal class ApiBlob
    {
        [EncodeAsCamelCase]
        public readonly int ApiRevision;

        [EncodeAsCamelCase]
        public readonly string DataString;

        [EncodeAsCamelCase]
        public readonly string Endpoint;

        public ApiBlob(string endpoint, int apiRevision, string dataString)
        {
            DataString = dataString;
            ApiRevision = apiRevision;
            Endpoint = endpoint;
        }

        public override int GetHashCode()
        {
            // Different fields with the same joined text, such as "a" with revision 12 and "a1"
            // with revision 2, share a hash; Equals still tells them apart.
            return string.Concat(Endpoint, ApiRevision, DataString).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Only a blob with the same endpoint, revision and payload counts as equal.
            var other = obj as ApiBlob;
            return other != null && other.Endpoint == Endpoint && other.ApiRevision == ApiRevision && other.DataString == DataString;
        }

        public override string ToString()
        {
            return string.Format("{0}({1}): {2}", Endpoint, ApiRevision, DataString);
        }

        public string GetApiPath(string apiKey)
        {
            // apiKey is inserted without URL encoding.
            return string.Format("{0}?apikey={1}&apiRevision={2}", Endpoint, apiKey, ApiRevision);
        }
    }
}
