/*
 * A form that logs, in a searchable grid, the text of two watched files each time they change.
 * Rows from the progress file are prefixed with "[PROGRESS]". Watch and WatchProgress each create
 * a watcher, and Unwatch detaches and disposes both. Watcher events arrive on OS threads and are
 * marshalled to the UI thread with Invoke. There the file is read with shared access and retries,
 * compared with the last text seen for that file, and appended to the grid's list only if it
 * differs.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace FenroNor.PlantToolsCommon.Cloud;

public class FileWatcher : XtraFormWithHelpButton
{
    private FileSystemWatcher? _fileWatcher;
    private FileSystemWatcher? _progressWatcher;

    /// <summary>
    /// The last text seen from each file. A change event that finds identical content adds no row,
    /// which filters out repeated events for a single write.
    /// </summary>
    private string? _previousContent;
    private string? _previousProgressContent;

    private System.ComponentModel.IContainer? components;
    private GridControl logGrid = null!;
    private GridView gridView1 = null!;

    public FileWatcher()
    {
        InitializeComponent();

        logGrid.DataSource = new List<LogEntry>();
    }

    public void Watch(string filePath)
    {
        _fileWatcher = CreateWatcher(filePath);

        _fileWatcher.Changed += FileWatcher_Changed;
    }

    public void WatchProgress(string filePath)
    {
        _progressWatcher = CreateWatcher(filePath);

        // Created is handled as well as Changed, and the filter includes FileName. This means a
        // progress file that is newly created is logged, not only one that is rewritten.
        _progressWatcher.Created += ProgressWatcher_Changed;
        _progressWatcher.Changed += ProgressWatcher_Changed;
    }

    /// <summary>
    /// Each watcher covers a single file name in that file's directory. EnableRaisingEvents is set
    /// in the initializer, so events flow as soon as the watcher is returned.
    /// </summary>
    private static FileSystemWatcher CreateWatcher(string filePath)
    {
        return new FileSystemWatcher
        {
            Path = Path.GetDirectoryName(filePath),
            Filter = Path.GetFileName(filePath),
            NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite,
            EnableRaisingEvents = true
        };
    }

    public void Unwatch()
    {
        if (_fileWatcher != null)
        {
            _fileWatcher.Changed -= FileWatcher_Changed;
            _fileWatcher.EnableRaisingEvents = false;
            _fileWatcher.Dispose();
            _fileWatcher = null;
        }

        if (_progressWatcher != null)
        {
            _progressWatcher.Created -= ProgressWatcher_Changed;
            _progressWatcher.Changed -= ProgressWatcher_Changed;
            _progressWatcher.EnableRaisingEvents = false;
            _progressWatcher.Dispose();
            _progressWatcher = null;
        }
    }

    private void FileWatcher_Changed(object sender, FileSystemEventArgs e)
    {
        AddFileContent(e.FullPath, isProgress: false);
    }

    private void ProgressWatcher_Changed(object sender, FileSystemEventArgs e)
    {
        AddFileContent(e.FullPath, isProgress: true);
    }

    private void AddFileContent(string fullPath, bool isProgress)
    {
        //  This is executed from a thread initiated by the OS.  Since
        //  the thread is different than the thread that the form was
        //  created on, the controls can't be accessed and it needs to
        //  be put on the UI thread.
        if (!IsHandleCreated)
        {
            //  The handle hasn't been created yet, so there's nothing
            //  to be done.
            return;
        }

        Invoke(new Action(() =>
        {
            string timestamp = DateTime.Now.ToString("HH:mm:ss");
            // This allows up to 5 attempts, sleeping 200 ms after each failure, so a file that
            // stays locked costs about 1000 ms on the UI thread. A null result after all attempts,
            // or an empty file, is dropped by the check below.
            string content = TryReadFileContentWithSharedRead(fullPath, 5, 200)!;
            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            if (isProgress)
            {
                if (_previousProgressContent == content)
                {
                    return;
                }

                _previousProgressContent = content;
                content = "[PROGRESS] " + content;
            }
            else
            {
                if (_previousContent == content)
                {
                    return;
                }

                _previousContent = content;
            }

            LogEntry newLogEntryContent = new() { Timestamp = timestamp, Text = content };

            // The grid's data source is refreshed so it picks up the new row added to the same
            // list; columns are rebuilt because they are created from LogEntry's properties.
            List<LogEntry> parsedResult = (List<LogEntry>)logGrid.DataSource;
            parsedResult.Add(newLogEntryContent);
            logGrid.RefreshDataSource();
            CustomizeColumns();
            gridView1.MoveLast();
        }));
    }

    /// <summary>
    /// Every column first gets a read-only single-line editor. Text then gets a word-wrapping memo
    /// editor instead, so long entries grow the row. The string keys must match LogEntry's property
    /// names.
    /// </summary>
    private void CustomizeColumns()
    {
        if (logGrid.MainView is not GridView gridView)
        {
            return;
        }

        foreach (GridColumn column in gridView.Columns)
        {
            column.ColumnEdit = new RepositoryItemTextEdit { AutoHeight = false, ReadOnly = true };
        }

        GridColumn textColumn = gridView.Columns["Text"];
        textColumn.ColumnEdit = new RepositoryItemMemoEdit { WordWrap = true, ReadOnly = true };

        gridView.Columns["Timestamp"].Width = 100;
    }

    private static string? TryReadFileContentWithSharedRead(string path, int maxAttempts, int delayInMilliseconds)
    {
        for (int ii = 0; ii < maxAttempts; ii++)
        {
            try
            {
                // FileShare.ReadWrite lets the read succeed while the writer still holds the file
                // open. Any IOException, including a missing file, leads to a sleep and another
                // attempt.
                using (FileStream stream = new(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (IOException)
            {
                Thread.Sleep(delayInMilliseconds);
            }
        }

        return null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The find panel is always visible without its buttons and filters rows 100 ms after typing.
    /// RowAutoHeight lets wrapped Text rows expand.
    /// </summary>
    private void InitializeComponent()
    {
        this.logGrid = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)(this.logGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        this.SuspendLayout();
        // 
        // logGrid
        // 
        this.logGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logGrid.Location = new System.Drawing.Point(0, 0);
        this.logGrid.MainView = this.gridView1;
        this.logGrid.Name = "logGrid";
        this.logGrid.Size = new System.Drawing.Size(890, 368);
        this.logGrid.TabIndex = 0;
        this.logGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
        // 
        // gridView1
        // 
        this.gridView1.GridControl = this.logGrid;
        this.gridView1.Name = "gridView1";
        this.gridView1.OptionsFind.AlwaysVisible = true;
        this.gridView1.OptionsFind.FindDelay = 100;
        this.gridView1.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
        this.gridView1.OptionsFind.FindPanelLocation = DevExpress.XtraGrid.Views.Grid.GridFindPanelLocation.GroupPanel;
        this.gridView1.OptionsFind.ShowClearButton = false;
        this.gridView1.OptionsFind.ShowCloseButton = false;
        this.gridView1.OptionsFind.ShowFindButton = false;
        this.gridView1.OptionsView.RowAutoHeight = true;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // FileWatcher
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(890, 368);
        this.Controls.Add(this.logGrid);
        this.HelpButton = true;
        this.Name = "FileWatcher";
        this.Text = "CLIFileWatcher";
        ((System.ComponentModel.ISupportInitialize)(this.logGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        this.ResumeLayout(false);
    }
}

/// <summary>
/// One grid row. Its Timestamp and Text properties become the grid's columns.
/// </summary>
public class LogEntry
{
    public LogEntry() { }

    public string Timestamp { get; set; }
    public string Text { get; set; }
}
