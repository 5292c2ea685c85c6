using System;
using System.Threading.Tasks;

/// <summary>
/// Runs work off the main thread (LoginHelper hashes the login digest this way).
/// </summary>
public static class Loom
{
    /// <summary>
    /// Starts the action on a thread-pool thread and returns at once.
    /// </summary>
    public static void RunAsync(Action a)
    {
        Task.Run(a);
    }
}
