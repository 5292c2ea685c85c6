// Stand-in for the game engine (UnityEngine): Debug, one line per message on standard output, also raised as Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, ToText(message), Environment.StackTrace);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args), Environment.StackTrace);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, ToText(message), Environment.StackTrace);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, ToText(message), Environment.StackTrace);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Write(LogType.Error, string.Format(format, args), Environment.StackTrace);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        }

        private static string ToText(object message)
        {
            return message == null ? "Null" : message.ToString();
        }

        private static void Write(LogType type, string text, string stackTrace)
        {
            string tag = type == LogType.Log ? "Log" : (type == LogType.Warning ? "Warning" : "Error");
            Console.WriteLine("[" + tag + "] " + text.Replace("\r", "").Replace("\n", "\\n"));
            Application.RaiseLog(text, stackTrace, type);
        }
    }
}
