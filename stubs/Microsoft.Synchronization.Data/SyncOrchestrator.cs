// Plain stand-in for the sync framework's session runner, which no registry serves: it runs one session
// between two providers by handing the changes of one to the other.
using System.Data;
using Microsoft.Synchronization.Data;

namespace Microsoft.Synchronization.Data
{
  /// <summary>
  /// What the session runner asks of the provider on each side.
  /// </summary>
  public abstract class RelationalSyncProvider
  {
    /// <summary>
    /// The newest change of the other side that this side has applied.
    /// </summary>
    public abstract long GetReceivedAnchor();

    /// <summary>
    /// The changes made on this side after the anchor, and the anchor that covers them.
    /// </summary>
    public abstract DataSet GetChanges(long receivedAnchor, out long newAnchor);

    /// <summary>
    /// Applies the other side's changes and remembers their anchor; returns how many were applied.
    /// </summary>
    public abstract int ApplyChanges(DataSet changes, long newAnchor);
  }
}

namespace Microsoft.Synchronization
{
  public enum SyncDirectionOrder
  {
    /// <summary>
    /// The local provider's changes go to the remote one.
    /// </summary>
    Upload,

    /// <summary>
    /// The remote provider's changes go to the local one.
    /// </summary>
    Download
  }

  public class SyncOperationStatistics
  {
    public int UploadChangesApplied { get; internal set; }

    public int DownloadChangesApplied { get; internal set; }
  }

  public class SyncOrchestrator
  {
    public RelationalSyncProvider LocalProvider { get; set; }

    public RelationalSyncProvider RemoteProvider { get; set; }

    public SyncDirectionOrder Direction { get; set; }

    /// <summary>
    /// Runs one session; a failure on either side is thrown to the caller.
    /// </summary>
    public SyncOperationStatistics Synchronize()
    {
      SyncOperationStatistics statistics = new SyncOperationStatistics();
      if (Direction == SyncDirectionOrder.Upload)
        statistics.UploadChangesApplied = Transfer(LocalProvider, RemoteProvider);
      else
        statistics.DownloadChangesApplied = Transfer(RemoteProvider, LocalProvider);
      return statistics;
    }

    private static int Transfer(RelationalSyncProvider source, RelationalSyncProvider destination)
    {
      long newAnchor;
      DataSet changes = source.GetChanges(destination.GetReceivedAnchor(), out newAnchor);
      return destination.ApplyChanges(changes, newAnchor);
    }
  }
}
