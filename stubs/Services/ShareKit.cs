// Stand-in for the game's native share plugin (global ShareKit, ShareType): Snapshot writes a blank image file on a later frame; Share prints what would be shared.
using System;
using System.IO;
using UnityEngine;
using ServiceStandIns;

public enum ShareType
{
    AppLink,
    Snapshot
}

public static class ShareKit
{
    /// <summary>
    /// Returns the path under Application.persistentDataPath; the (empty) file appears on the next frame, as a
    /// screen capture would.
    /// </summary>
    public static string Snapshot(string name)
    {
        string directory = Application.persistentDataPath;
        string path = Path.Combine(directory, Path.HasExtension(name) ? name : name + ".png");
        ServiceRunner.NextFrame(() =>
        {
            Directory.CreateDirectory(directory);
            File.WriteAllBytes(path, new byte[0]);
        });
        return path;
    }

    public static void Share(ShareType type, string text, string path)
    {
        Console.WriteLine("[ShareKit] share " + type + " text=" + text + (string.IsNullOrEmpty(path) ? string.Empty : " file=" + path));
    }
}
