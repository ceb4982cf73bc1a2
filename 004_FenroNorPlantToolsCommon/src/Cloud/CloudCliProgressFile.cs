/*
 * Shares the progress of a long operation through a temp file per app key holding
 * "phase|current|total|name". Write overwrites the file, Read parses it into a CloudCliProgress,
 * and Clear deletes it. Each of them catches IOException, so file contention never reaches the
 * caller: Read returns null and the other two do nothing.
 */
using System.IO;

namespace FenroNor.PlantToolsCommon.Cloud;

public static class CloudCliProgressFile
{
    private const string Delimiter = "|";

    private static string GetBaseFile(int appId)
    {
        var baseKey = CloudCliConsole.GetCurrentAppKey(appId);
        return $"CloudCliProgress_{baseKey}";
    }

    public static string GetFilePath(int appId)
    {
        var baseFile = GetBaseFile(appId);
        return Path.Combine(Path.GetTempPath(), baseFile);
    }

    public static void Write(int appId, string phase, int current = 0, int total = 0, string? name = null)
    {
        // Null phase or name become empty; e.g. Write(1, "Download", 2, 5, "a.dwg") writes
        // "Download|2|5|a.dwg".
        var text = string.Join(Delimiter, phase ?? string.Empty, current, total, name ?? string.Empty);
        try
        {
            using var writer = new StreamWriter(GetFilePath(appId), false);
            writer.Write(text);
        }
        catch (IOException)
        {
            // Progress is best-effort; swallow transient file contention.
        }
    }

    public static CloudCliProgress? Read(int appId)
    {
        try
        {
            var path = GetFilePath(appId);
            if (!File.Exists(path))
                return null;

            string text;
            using (var reader = new StreamReader(path))
            {
                text = reader.ReadToEnd();
            }

            if (string.IsNullOrEmpty(text))
                return null;

            var parts = text.Split(new[] { Delimiter }, StringSplitOptions.None);
            // Fewer than four fields give null; with more, only parts[3] is kept, so a name
            // containing "|" is cut at its first "|".
            if (parts.Length < 4)
                return null;

            // A field that fails to parse leaves the count at 0.
            int.TryParse(parts[1], out var current);
            int.TryParse(parts[2], out var total);
            return new CloudCliProgress { Phase = parts[0], Current = current, Total = total, Name = parts[3] };
        }
        catch (IOException)
        {
            return null;
        }
    }

    public static void Clear(int appId)
    {
        try
        {
            var path = GetFilePath(appId);
            if (File.Exists(path))
                File.Delete(path);
        }
        catch (IOException)
        {
            // Progress is best-effort; swallow transient file contention.
        }
    }
}

public sealed class CloudCliProgress
{
    public string? Phase { get; set; }
    public int Current { get; set; }
    public int Total { get; set; }
    public string? Name { get; set; }

    public string ToDisplayText()
    {
        // With no total, only the phase is shown, even if a name is set.
        if (Total <= 0)
            return Phase!;

        // E.g. Phase "Download", 2 of 5, Name "a.dwg" gives "Download (2/5): a.dwg".
        var suffix = $" ({Current}/{Total})";
        return string.IsNullOrEmpty(Name)
            ? $"{Phase}{suffix}"
            : $"{Phase}{suffix}: {Name}";
    }

    public override string ToString() => ToDisplayText();
}
