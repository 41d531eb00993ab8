/*
 * Batches image items for one project and sends them to the server in groups. QueueOrUpload adds
 * an item and sends the whole queue once it reaches the chunk size. EndUpload must be called last,
 * or a partly filled queue is never sent.
 */
using System.Collections.Generic;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>Sends the images of a project to the server chunkSize at a time.</summary>
    internal class ChunkUploder
    {
        private readonly ObjectAiLearnProjectConfig _project;
        private readonly int _chunkSize;
        private readonly List<AddObjectAiLearnImagesArgsItem> _queue = new List<AddObjectAiLearnImagesArgsItem>();

        public ChunkUploder(ObjectAiLearnProjectConfig project, int chunkSize)
        {
            _project = project;
            _chunkSize = chunkSize;
        }

        public void QueueOrUpload(AddObjectAiLearnImagesArgsItem item)
        {
            _queue.Add(item);
            // With a chunk size of 3, the third item sends items 1 to 3. With a chunk size of 1 or
            // less, every item is sent on its own.
            if (_queue.Count >= _chunkSize)
                Upload();
        }

        /// <summary>Sends what is still queued.</summary>
        public void EndUpload()
        {
            if (_queue.Count > 0)
                Upload();
        }

        private void Upload()
        {
            // A copy of the queue is sent because the queue is cleared right after the call.
            Program.Viewer.Service.AddObjectAiLearnImages(new AddObjectAiLearnImagesArgs
            {
                ProjectId = _project.ProjectId,
                Images = new List<AddObjectAiLearnImagesArgsItem>(_queue),
            });
            // This is reached only after the service call returns, so if the call throws, the
            // items stay queued.
            _queue.Clear();
        }
    }
}
