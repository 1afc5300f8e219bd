/*
 * Defines enumerations for grid and text-list context-menu items, menu mode, row status and delete
 * action; no member has an explicit value, so each value follows declaration order.
 */
namespace BraviLia
{
    public enum LANRERIAGridContextMenu { InsertRow, DeleteRow, UnDeleteRow, ForceCloseRow, RecallForceClosedRow, CopyRow, CancelRow, RecallCanceledRow, RowDetail, ExportToExcel, ExportToPDF, ExportToCSV, Misc1, Misc2, Misc3, Misc4, Misc5, ConfigureGrid, ImportDataFromExcel, PrintRow, PrintPreviewRow, AttachFile, ViewAttachedFile, RemoveAttachedFile };

    public enum LANRERIAGridContextMenuMode { Master, Entry, None }

    /// <summary>
    /// Nothing has value zero, so it is the default row status.
    /// </summary>
    public enum LANRERIAGridRowStatus { Nothing, New, Updated, Deleted, UnDeleted }

    public enum LANRERIARowDeleteAction { MarkForDelete, Remove }
    
    public enum LANRERIATextListContextMenu { ExportToExcel, ExportToPDF, ExportToCSV, SelectAll, UnSelectAll, InvertSelection, ConfigureList, ExportModeFull, SaveUserSelection, LoadUserSelection, RefreshListData };
}
