/*
 * Keeps a string in memory and saves either the text itself or only its hash to disk under an id,
 * so that unchanged data can be detected across runs. When DoNotHash is false, only the hash goes
 * to disk, so after construction ToString returns an empty string until Update supplies the data.
 * Update stores new data and then either writes at once or schedules a single write about one
 * second later. Several updates inside that window share one write, and that write saves whatever
 * value is current when it runs. Only the delayed write raises FlushedToDisk.
 */
namespace Xamarin.InsightsCore
{
    using System;
    using System.IO;

    internal class CachedString
    {
        public delegate void SavedEventHandler(object sender);

        public event SavedEventHandler FlushedToDisk;

        private string hash;

        private string cache;

        private readonly string id;

        private volatile bool flushQueued;

        public readonly bool DoNotHash;

        /// <summary>
        /// The disk image means different things by mode: with DoNotHash it is the cached text,
        /// otherwise it is the stored hash, and the cache stays empty.
        /// </summary>
        public CachedString(string id, bool doNotHash = false)
        {
            cache = "";
            DoNotHash = doNotHash;
            try
            {
                if (DoNotHash)
                {
                    cache = IOWriter.ReadDiskImage(id);                    
                }
                else
                {
                    hash = IOWriter.ReadDiskImage(id);
                }
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException derives from IOException, so it must be caught first; a
                // missing file resets the state without deleting anything.
                hash = "";
                cache = "";
            }
            catch (IOException)
            {
                // Any other read error resets both values and deletes the file for this id.
                hash = "";
                cache = "";
                Device.PlatformServices.DeleteFile(id);
            }

            flushQueued = false;
            this.id = id;
        }

        public override string ToString()
        {
            return cache;
        }

        /// <summary>
        /// Returns false, and writes nothing, when hashing is on and the new data's hash matches
        /// the stored one; with DoNotHash every call counts as a change and returns true.
        /// </summary>
        public bool Update(string data, bool sync = false)
        {
            if (!DoNotHash)
            {
                var hashComputed = ComputeHash(data);
                // The stored hash may come from disk, so data equal to what an earlier run saved
                // is also reported as unchanged.
                if (string.Compare(hashComputed, hash, StringComparison.CurrentCulture) == 0)
                {
                    return false;
                }

                hash = hashComputed;
            }
            
            cache = data;

            if (sync)
            {
                // A synchronous write does not raise FlushedToDisk.
                FlushToDisk(false);   
            }
            else
            {
                QueueFlush();                
            }
            return true;
        }

        private void QueueFlush()
        {
            // Once a write is scheduled, later calls only change the in-memory value that the
            // pending write will save.
            if (flushQueued) return;
            flushQueued = true;
            Utilities.Delay(1000).ContinueWith(task =>
                                                   {
                                                       // Cleared even if the write throws, so a later
                                                       // update schedules another write.
                                                       try
                                                       {
                                                           FlushToDisk(true);
                                                       }
                                                       finally
                                                       {
                                                           flushQueued = false;
                                                       }
                                                   });
        }

        private void FlushToDisk(bool fireEvent)
        {
            // In hash mode only the hash is written, so the text itself never reaches disk.
            IOWriter.WriteDiskImage(id, DoNotHash ? cache : hash);            
            if (fireEvent && FlushedToDisk != null)
            {
                FlushedToDisk(this);
            }
        }

        private static string ComputeHash(string data)
        {
            return Device.PlatformServices.GenerateHash(data);
        }
    }
}
