using System.IO;
using System.Text;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// Reads and writes whole text files in the platform's cache folder.
	/// </summary>
	internal static class IOWriter
	{
		public static string ReadDiskImage (string id)
		{
			using (var stream = Device.PlatformServices.GetFileReadStream (id).Result)
			using (var reader = new StreamReader (stream, Encoding.UTF8))
				return reader.ReadToEnd ();
		}

		public static void WriteDiskImage (string id, string contents)
		{
			using (var stream = Device.PlatformServices.GetFileWriteStreamBlocking (id)) {
				var bytes = new UTF8Encoding (false).GetBytes (contents ?? "");
				stream.Write (bytes, 0, bytes.Length);
			}
		}
	}
}
