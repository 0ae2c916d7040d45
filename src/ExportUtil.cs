/*
 * Builds the whole RTF document in memory, writes it to one fixed file in the temp folder
 * (replacing any earlier export), and hands that path to the shell. All user text passes through
 * Escape, and AppendDetail drops empty values. Each task thus prints as a marked name line with up
 * to three indented detail lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Writes a task list as an RTF document, which Word opens, and opens it with the default
    /// program for printing.
    /// </summary>
    class ExportUtil
    {
        public static string EXPORT_FILE_NAME = "Dramezo Tasks.rtf";

        public static void ExportToWord(string header, string note, IList<Task> tasks, bool includeCompleted)
        {
            StringBuilder rtf = new StringBuilder();
            rtf.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Calibri;}}\fs22").AppendLine();
            rtf.Append(@"{\b\fs32 ").Append(Escape(header)).Append(@"}\par").AppendLine();
            if (!String.IsNullOrEmpty(note))
            {
                rtf.Append(@"{\i ").Append(Escape(note)).Append(@"}\par").AppendLine();
            }
            rtf.Append(@"\par").AppendLine();
            foreach (Task task in tasks)
            {
                if (task.Completed && !includeCompleted)
                {
                    continue;
                }
                // Completed tasks are skipped unless includeCompleted is set, and the ones kept
                // are marked [x].
                rtf.Append(task.Completed ? @"[x] " : @"[ ] ").Append(@"{\b ").Append(Escape(task.Name)).Append(@"}\par").AppendLine();
                AppendDetail(rtf, "Project", task.isAssignedToProject() ? task.Project.Name : "");
                AppendDetail(rtf, "Contexts", task.DisplayContextsString);
                AppendDetail(rtf, "Date", task.DisplayTaskDate);
            }
            rtf.Append("}");

            string path = Path.Combine(Path.GetTempPath(), EXPORT_FILE_NAME);
            // ASCII is enough because Escape has already turned every character above 127 into an
            // RTF escape.
            File.WriteAllText(path, rtf.ToString(), Encoding.ASCII);
            try
            {
                // A failure to open the file is only logged; the written file stays in place.
                Process.Start(path);
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error("ExportUtil", "Could not open " + path, e);
            }
        }

        private static void AppendDetail(StringBuilder rtf, string label, string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                rtf.Append(@"\tab ").Append(label).Append(": ").Append(Escape(value)).Append(@"\par").AppendLine();
            }
        }

        private static string Escape(string text)
        {
            StringBuilder escaped = new StringBuilder();
            // A null text escapes to an empty string.
            foreach (char c in text ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') escaped.Append('\\').Append(c);
                else if (c == '\n') escaped.Append(@"\line ");
                else if (c == '\r') continue;
                else if (c > 127) escaped.Append(@"\u").Append((int)(short)c).Append('?');
                else escaped.Append(c);
            }
            return escaped.ToString();
        }
    }
}
