/*
 * Keeps log text in memory in two lists, one for plain messages and one for formatted exception
 * reports, and writes both to a text file on request. Add and AddExceptionData append in call
 * order, Clear empties both lists, and SaveAsFile writes all plain messages first and then all
 * exception reports.
 */
using System;
using System.Collections.Generic;
using System.IO;

public class Log
    {
        List<string> LogDataExceptions = new List<string>();
        List<string> LogDataUser = new List<string>();

        public void Clear()
        {
            LogDataExceptions.Clear();
            LogDataUser.Clear();
        }
        public void Add(string text)
        {
            LogDataUser.Add(text);
        }
        public void AddExceptionData(Exception ex)
        {
            string text = "\n";
            try
            {
                int c = 0;
                // Walks the InnerException chain, numbering levels from 0 for the outermost
                // exception, so an exception wrapping one inner exception yields levels 0 and 1.
                while (ex != null)
                {
                    text += "=== Exception Level " + c + " ===\n";
                    text += "Message: " + ex.Message + "\n";
                    text += "Source: " + ex.Source + "\n";
                    text += "Target Site: " + ex.TargetSite + "\n";
                    text += "Stack Trace:\n" + ex.StackTrace + "\n";
                    text += "Data:\n";
                    foreach (System.Collections.DictionaryEntry kvp in ex.Data)
                    {
                        // A null key or value makes ToString throw, and the catch below absorbs
                        // it, so the text built so far is still stored.
                        text += "    " + kvp.Key.ToString() + ": " + kvp.Value.ToString() + "\n";
                    }
                    text += "\n\n";

                    ex = ex.InnerException;
                    c++;
                }
            }
            catch
            {
                //ignore exceptions on exception testing
            }
            LogDataExceptions.Add(text);
        }
        public void SaveAsFile(string filePath)
        {
            // Creates or overwrites the file at filePath rather than appending to it.
            StreamWriter sw = new StreamWriter(filePath);

            string fullLine = "========================================================================";

            sw.WriteLine("simple messages");
            sw.WriteLine(fullLine);
            foreach (string logUserLine in LogDataUser)
            {
                sw.WriteLine(logUserLine);
            }
            sw.WriteLine("");
            sw.WriteLine("exception messages");
            sw.WriteLine(fullLine);
            foreach (string logExLine in LogDataExceptions)
            {
                sw.WriteLine(logExLine);
            }

            sw.Close();
        }
    }
