// Types that the marginal runs of CMarginalAnalysisModel (DoCoxMarginalAnalysis) read from the view
// model.
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>
    /// The criterion by which a stepwise search compares models.
    /// </summary>
    public enum CriterionType
    {
        NoCriterion,
        Combined,
        AkaikeInformationCrit,
        AkaikeInformationCritCorrected,
        BayesianInformationCrit,
        SchwarzBayesianCrit,
        ObservedSignificanceLevel,
        FixedFValue,
        PartialCorrelationSquared
    }

    /// <summary>
    /// Whether the builder runs in its dialog or in the background (a workspace node), where the
    /// data is named by its file.
    /// </summary>
    public enum RunMode
    {
        Interactive,
        Background
    }

    /// <summary>
    /// The steps the profiler times.
    /// </summary>
    public enum eProfilerFunctions
    {
        MarginalAnalysis
    }

    /// <summary>
    /// One line of the run's output log, with the time it was written.
    /// </summary>
    public class OutputLog
    {
        public OutputLog(string text)
        {
            Text = text;
            Time = DateTime.Now;
        }

        public string Text { get; private set; }

        public DateTime Time { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Times the steps of a run: Stop writes the time since the profiler was created, or since the
    /// previous Stop of that step, to the trace.
    /// </summary>
    public class CAdvancedProfiler
    {
        private readonly Dictionary<int, Stopwatch> m_Watches = new Dictionary<int, Stopwatch>();
        private readonly Stopwatch m_Total = Stopwatch.StartNew();

        public void Stop(int iFunction)
        {
            Stopwatch sw;
            TimeSpan elapsed = m_Watches.TryGetValue(iFunction, out sw) ? sw.Elapsed : m_Total.Elapsed;
            Trace.WriteLine(string.Format("{0}: {1:F3} s", (eProfilerFunctions)iFunction, elapsed.TotalSeconds));
            m_Watches[iFunction] = Stopwatch.StartNew();
        }
    }
}
