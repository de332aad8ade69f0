/*
 * Extension methods on ILog that prefix each message with the caller's file name, line number and
 * member name, which the compiler fills in through the caller-info parameters, and then hand it to
 * the log's Info, Warn or Error method. Optional data is written as indented JSON with enums as
 * names and reference loops skipped. The exception overload appends the exception message, the
 * inner exception's message and the stack trace instead.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using System.Runtime.CompilerServices;


namespace Resto.Front.Api.RoundingEEPlugin.Extensions
{
    internal static class PluginLog
    {
        /// <summary>
        /// Shared by every Serialize call; ReferenceLoopHandling.Ignore drops a property that would
        /// point back into an object already being written, instead of failing on cyclic graphs.
        /// </summary>
        private static readonly JsonSerializerSettings _jsonSerializerSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            Formatting = Formatting.Indented,
            Converters = new List<JsonConverter>(1) { new Newtonsoft.Json.Converters.StringEnumConverter() }
        };

        public static void DebugInfo(this ILog log, string text = "", object data = null, [CallerMemberName] String functionName = "", [CallerLineNumber] long lineNumber = 0, [CallerFilePath] String filename = "")
        {
            LogMessage(BaseMessage(functionName, lineNumber, filename), text + ":" + Serialize(data), log.Info);
        }
        public static void DebugWarn(this ILog log, string text = "", object data = null, [CallerMemberName] String functionName = "", [CallerLineNumber] long lineNumber = 0, [CallerFilePath] String filename = "")
        {
            LogMessage(BaseMessage(functionName, lineNumber, filename), text + ":" + Serialize(data), log.Warn);
        }
        public static void DebugError(this ILog log, string text, Exception ex, [CallerMemberName] String functionName = "", [CallerLineNumber] long lineNumber = 0, [CallerFilePath] String filename = "")
        {
            LogMessage(BaseMessage(functionName, lineNumber, filename), text + ": ERROR: " + ex.Message + Environment.NewLine + ex.InnerException?.Message + Environment.NewLine + " StackTrace: " + ex?.StackTrace, log.Error);
        }

        /// <summary>
        /// A call passing an Exception binds to the more specific overload above, not to this
        /// object one.
        /// </summary>
        public static void DebugError(this ILog log, string errorText = "", object data = null, [CallerMemberName] String functionName = "", [CallerLineNumber] long lineNumber = 0, [CallerFilePath] String filename = "")
        {
            LogMessage(BaseMessage(functionName, lineNumber, filename), errorText + ": ERROR: " + errorText + ":" + Serialize(data), log.Error);
        }

        private static string Serialize(Object data)
        {
            // Null gives an empty string, so nothing follows the colon; otherwise the JSON starts
            // on its own line.
            return data == null ? string.Empty : "\n" + JsonConvert.SerializeObject(data, _jsonSerializerSettings);
        }


        private static void LogMessage(string baseMessage, string content, Action<string> logMethod)
        {
            // The null-conditional call means a null delegate logs nothing rather than throwing.
            logMethod?.Invoke(baseMessage + " :: " + content);
        }

        private static string BaseMessage(string functionName, long lineNumber, string filename)
        {
            // GetFileName keeps only the file name from the compile-time path.
            return $"(File:{Path.GetFileName(filename)} , line {lineNumber}),Function:: {functionName}";
        }
    }
}
