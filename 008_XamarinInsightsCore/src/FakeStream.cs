/*
 * A memory stream that, just before it is disposed, hands its unread bytes to IsDisposing
 * subscribers. Dispose reads the rest of the stream in 4096-byte chunks, joins them into one array
 * and raises the event with it, then disposes the base stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

internal delegate void IsDisposingEventHandler (object sender, FakeStreamDisposingEventArgs eventArgs);

internal class FakeStreamDisposingEventArgs
{
	public byte[]        ReadBuffer;
}

internal class FakeStream : MemoryStream
{
    public event IsDisposingEventHandler IsDisposing;

    protected override void Dispose(bool disposing)
    {
        if (IsDisposing != null)
        {
            List<byte[]> bufferList = new List<byte[]>();
            byte[] buffer = new byte[4096];
            // Reads from the current position, not from the start. Each chunk keeps only the bytes
            // read, so 10 unread bytes give a buffer of 10 bytes.
            var result = Read(buffer, 0, 4096);
            bufferList.Add(buffer.Take(result).ToArray());
            // Reading stops at the first zero-byte read, whose empty chunk is also kept; e.g. 5000
            // unread bytes give chunks of 4096, 904 and 0, joined into 5000 bytes.
            while (result > 0)
            {
                buffer = new byte[4096];
                result = Read(buffer, 0, 4096);
                bufferList.Add(buffer.Take(result).ToArray());
            }
            var length = bufferList.Sum(item => item.Length);
            var originalBuffer = new byte[length];
            var offset = 0;
            foreach (var item in bufferList)
            {
                Buffer.BlockCopy(item, 0, originalBuffer, offset, item.Length);
                offset += item.Length;
            }

            // Only a NullReferenceException thrown from a subscriber is swallowed, so disposal
            // then goes on to base.Dispose.
            try
            {
                IsDisposing(this, new FakeStreamDisposingEventArgs
                {
                    ReadBuffer = originalBuffer
                });
            }
            catch (NullReferenceException)
            {
            }
        }

        base.Dispose(disposing);
    }
}
