/*
 * Output kinds and callback signatures for a queue supplier to report an item's start, progress
 * and completion, each identified by the item's id.
 */
using pellenix.publisher.system;
using pellenix.publisher.system.exitCodeCollection;

namespace pellenix.centro.core.client.source.common
{
    public enum OutputType { Image, Part, Assembly, Mesh, Layers, PMI }

    public delegate void OnPublishStart(QueueSupplier queueSupplier, long itemId, string commandArgs);

    public delegate void OnPublishComplete(QueueSupplier queueSupplier, long itemId, PublishingResult result, ExitCode exitCode);

    public delegate void OnProgressUpdate(QueueSupplier queueSupplier, long itemId, int progress);
}
