/*
 * Wraps a FileSystemWatcher that runs a callback when last-write changes occur in a folder or to
 * one file. Instances are created only through MonitorFolder or MonitorFile, and watching starts
 * inside the constructor, so there is no separate start call. The static Enabled flag is shared by
 * all instances and mutes every callback while the watchers keep running. The callback is invoked
 * from the watcher's event thread.
 */
namespace FenroNor.PlantToolsCommon.Cloud;

public class FileChangeMonitor
{
    private FileSystemWatcher? _fileSystemWatcher;

    private readonly Action? _callback;

    public static bool Enabled { get; set; } = true;

    private FileChangeMonitor(
        string? folderPath, 
        string? filePath, 
        Action? callback)
    {
        _callback = callback;

        // If both paths are given, folderPath wins. If both are null or empty, no watcher is
        // created and Start is skipped.
        if (!string.IsNullOrEmpty(folderPath))
        {
            _fileSystemWatcher = new FileSystemWatcher(folderPath);
            _fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
        }

        else if (!string.IsNullOrEmpty(filePath))
        {
            _fileSystemWatcher = new FileSystemWatcher();
            _fileSystemWatcher.Path = Path.GetDirectoryName(filePath);
            _fileSystemWatcher.Filter = Path.GetFileName(filePath);
            _fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
        }

        if (_fileSystemWatcher != null)
        {
            Start();
        }
    }

    public static FileChangeMonitor MonitorFolder(string folderPath, Action callback)
    {
        return new FileChangeMonitor(folderPath, filePath: null, callback);
    }

    public static FileChangeMonitor MonitorFile(string filePath, Action callback)
    {
        return new FileChangeMonitor(folderPath: null, filePath, callback);
    }

    public void Stop()
    {
        // The null-forgiving dereference means Stop needs a live watcher. Calling it a second
        // time, or on an instance built with no path, throws because the field is already null.
        _fileSystemWatcher!.Changed -= OnChanged;
        _fileSystemWatcher = null;
        _fileSystemWatcher = null;
    }

    private void Start()
    {
        _fileSystemWatcher!.EnableRaisingEvents = true;
        _fileSystemWatcher.Changed += OnChanged;
    }

    private void OnChanged(object sender, FileSystemEventArgs e)
    {
        if (!Enabled)
        {
            return;
        }
        
        _callback?.Invoke();
    }
}
