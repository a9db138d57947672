/*
 * Starts one of three external exporter programs based on the command-line arguments and logs the
 * outcome. A single argument is matched case-insensitively to choose the EDI or AS400 exporter,
 * and that argument is passed on unchanged. Two arguments go to the JDE exporter only when the
 * first is a known command and the second a known system. Start and stop messages bracket the
 * dispatch, and the launcher exits without waiting for the child process.
 */
using Common.Helpers;
using Common.Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace BelvaTro
{
    class Program
    {
        static void Main(string[] args)
        {
            // Both lists hold upper-case values because each argument is upper-cased before
            // Contains is checked, so "full-export item-master" matches.
            List<string> jdeCommands = new List<string>() { "FULL-EXPORT", "DATA-EXPORT"};
            List<string> jdeSystems = new List<string>() { "ITEM-MASTER", "ITEM-AVAILABILITY"};

            LoggingHelper.LogMessage(LogResource.SystemStarted);
            // An unrecognised single argument matches neither branch and logs nothing beyond start
            // and stop. Only argument counts other than one or two reach the invalid-arguments
            // message.
            if (args.Length == 1)
            {
                if (args[0].ToUpper() == "START-EDI-WATCHER")
                {
                    LoggingHelper.LogMessage(LogResource.EdiArgumentsPassed, args[0]);
                    ProcessStartInfo startInfo = new ProcessStartInfo()
                    {
                        Arguments = args[0],
                        FileName = "EdiExporter.exe"
                    };
                    // A null result means no new process was started. Otherwise the child is not
                    // awaited, so only the start is reported, not the export's result.
                    Process exporterProcess = Process.Start(startInfo);

                    if (exporterProcess != null)
                    {
                        LoggingHelper.LogMessage(LogResource.EdiSystemStarted);
                    }
                    else
                    {
                        LoggingHelper.LogMessage(LogResource.EdiSystemFailedStart);
                    }
                }
                else if (args[0].ToUpper() == "START-AS400EXPORTER")
                {
                    LoggingHelper.LogMessage(LogResource.AS400ArgumentsPassed, args[0]);
                    ProcessStartInfo startInfo = new ProcessStartInfo()
                    {
                        Arguments = args[0],
                        FileName = "AS400Exporter.exe"
                    };
                    Process exporterProcess = Process.Start(startInfo);

                    if (exporterProcess != null)
                    {
                        LoggingHelper.LogMessage(LogResource.AS400SystemStarted);
                    }
                    else
                    {
                        LoggingHelper.LogMessage(LogResource.AS400SystemFailedStart);
                    }
                }
            }
            else if (args.Length == 2)
            {
                // Two arguments that fail either list check are ignored silently.
                if (jdeCommands.Contains(args[0].ToUpper()) && jdeSystems.Contains(args[1].ToUpper()))
                {
                    LoggingHelper.LogMessage(LogResource.JdeArgumentsPassed, args[0], args[1]);
                    ProcessStartInfo startInfo = new ProcessStartInfo()
                    {
                        Arguments = args[0] + " " + args[1],
                        FileName = "JdeExporter.exe"
                    };
                    Process exporterProcess = Process.Start(startInfo);

                    if (exporterProcess != null)
                    {
                        LoggingHelper.LogMessage(LogResource.JdeSystemStarted);
                    }
                    else
                    {
                        // This failure is logged through LogError, while the EDI and AS400
                        // failures use LogMessage.
                        LoggingHelper.LogError(LogResource.JdeSystemFailedStart);
                    }
                }
            }
            else
            {
                LoggingHelper.LogMessage(LogResource.InvalidArgumentsPassed);
            }

            LoggingHelper.LogMessage(LogResource.SystemStopped);
            // The exit code is 0 on every path, including failed starts and invalid arguments.
            Environment.Exit(0);
        }
    }
}
