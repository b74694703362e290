// Stand-in for the STATISTICA host application: the application members that the data-interchange
// libraries (Statistica.DataInterchange, Statistica.Spotfire) call: a progress bar, which
// nobody cancels, and the debug/error log, kept in memory.
using System;
using System.Collections.Generic;
using STATISTICA;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        /// <summary>Every line given to LogDebug and LogError, the latter marked "error: ".</summary>
        public readonly List<string> Log = new List<string>();

        public ProgressBar AddProgressBar(string Name, int MinCounter = 1, int MaxCounter = 100, bool IncludeCancelButton = true, bool Cycle = false)
        {
            return new ProgressBarClass { Name = Name, CurrentCounter = MinCounter };
        }

        public void LogDebug(string Message) => Log.Add(Message);

        public void LogError(string Message) => Log.Add("error: " + Message);
    }

    /// <summary>Counts; Cancelled turns true only when a test sets it.</summary>
    public class ProgressBarClass : ProgressBar
    {
        public string Name { get; set; }

        public int CurrentCounter { get; set; }

        public bool Cancelled { get; set; }

        public bool Removed { get; private set; }

        bool _ProgressBar.Cancelled => Cancelled;

        public void IncreaseCounter(int Value = 1) => CurrentCounter += Value;

        public void Remove() => Removed = true;

        public void EnablePumpPolling(bool b)
        {
        }
    }
}
