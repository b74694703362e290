/*
 * Selectable list item whose display text also carries a distribution's parameters. Setting
 * Distribution parses every number after the first '(' in Content and rebuilds Parameters in this
 * order: the distribution index plus one, the distribution's own values, then a min flag, the min,
 * a max flag and the max. A bound that is absent gets flag 0 and value 1. Content must already be
 * set when Distribution is assigned, because changing Content alone does not rebuild Parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;

using AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    [ComVisible(false)]
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation")]
    public class DistributionItem : MultipleSelectionItem
    {
        #region Properties

        public int Distribution
        {
            get { return m_iDistribution; }
            set
            {
                m_iDistribution = value;
                GenerateParameters();
            }
        }

        public double[] Parameters
        {
            get { return m_dParameters; }
            set { m_dParameters = value; }
        }

        private void GenerateParameters()
        {
            // Nothing is rebuilt while Content is null or empty or no distribution is chosen (-1),
            // so Parameters keeps its previous array, which is null at first.
            if (!String.IsNullOrEmpty(Content) && m_iDistribution > -1)
            {
                // use regex to extract all double numbers contained in strings
                int beginPos = Content.IndexOf('(');
                // When the text has no '(', IndexOf returns -1 and the whole text is searched.
                string parameters = Content.Substring(beginPos + 1);
                // Matches an optional minus and digits, then an optional '.' or ',' fraction that
                // may carry a signed exponent.
                string patternNumber = @"-?\d+(?:[,\.]\d+(?:[eE][-+]\d+)?)?";
                MatchCollection mc = Regex.Matches(parameters, patternNumber);
                int length = mc.Count;

                bool isMinMatch = Content.Contains(Resource.ID_DESIGNSIMULATION_TRUNCMIN);
                bool isMaxMatch = Content.Contains(Resource.ID_DESIGNSIMULATION_TRUNCMAX);
                if (isMinMatch & isMaxMatch)  // both min and max are contained
                {
                    // The last two numbers are taken as min and then max, so the array has one
                    // slot for the code, length minus 2 own values and four truncation slots; four
                    // numbers give seven slots.
                    Parameters = new double[length + 3];

                    int size = Parameters.Count();
                    for (int i = 0; i < length - 2; i++)
                    {
                        Parameters[i + 1] = Double.Parse(mc[i].Value);
                    }
                    Parameters[size - 4] = 1;
                    Parameters[size - 3] = Double.Parse(mc[length - 2].Value);
                    Parameters[size - 2] = 1;
                    Parameters[size - 1] = Double.Parse(mc[length - 1].Value);
                }
                else if (isMinMatch | isMaxMatch)  // only min or max is contained
                {
                    // The last number is the single bound, so only length minus 1 values are
                    // copied before the four truncation slots.
                    Parameters = new double[length + 4];

                    int size = Parameters.Count();
                    for (int i = 0; i < length - 1; i++)
                    {
                        Parameters[i + 1] = Double.Parse(mc[i].Value);
                    }

                    if (isMinMatch)
                    {
                        Parameters[size - 4] = 1;
                        Parameters[size - 3] = Double.Parse(mc[length - 1].Value);
                        Parameters[size - 2] = 0;
                        Parameters[size - 1] = 1;
                    }
                    else if (isMaxMatch)
                    {
                        Parameters[size - 4] = 0;
                        Parameters[size - 3] = 1;
                        Parameters[size - 2] = 1;
                        Parameters[size - 1] = Double.Parse(mc[length - 1].Value);
                    }
                }
                else    // no truncation
                {
                    // For Content "X(0, 1)" with Distribution 0 and no bound named, this yields
                    // [1, 0, 1, 0, 1, 0, 1].
                    Parameters = new double[length + 5];

                    int size = Parameters.Count();
                    for (int i = 0; i < length; i++)
                    {
                        Parameters[i + 1] = Double.Parse(mc[i].Value);
                    }
                    Parameters[size - 4] = 0;
                    Parameters[size - 3] = 1;
                    Parameters[size - 2] = 0;
                    Parameters[size - 1] = 1;
                }

                // Slot 0 holds the one-based distribution code, written last after the branch has
                // sized the array.
                Parameters[0] = m_iDistribution + 1;
            }
        }
        #endregion
        #region Fields

        /// <summary>
        /// -1 means no distribution is chosen, which blocks parsing until a real index is set.
        /// </summary>
        private int m_iDistribution = -1;
        private double[] m_dParameters;
        #endregion
    }
}
