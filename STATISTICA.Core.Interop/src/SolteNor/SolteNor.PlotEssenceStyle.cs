using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace SolteNor
{
    /// <summary>
    /// Specifies the image background gradient shading setting.
    /// </summary>
    public enum PlotGradientType
    {
        /// <summary>Gradient shading is off.</summary>
        scgGradientOff,
        /// <summary>Dark to light shadings are displayed.</summary>
        scgGradientDarkToLight,
        /// <summary>Light to dark shadings are displayed.</summary>
        scgGradientLightToDark
    }

    /// <summary>
    /// Represents the graphics style for the latest active plot.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The PlotEssenceStyle object represents the individual style settings of the latest
    /// active plot.
    /// </para>
    /// <para>
    /// You can look at the PlotEssenceStyle object as if it had child objects; thus
    /// when working with a PlotEssenceStyle object you can call specific child objects.
    /// To write your code in this way, chain together each call to the object using a
    /// period (.).
    /// </para>
    /// </remarks>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2B09C-3D45-11D4-9FF4-00C04FA0D540")]
    public interface PlotEssenceStyle : _IGStyle
    {
        /// <summary>
        /// Returns an Application object that represents the parent application of this
        /// object. Read-only.
        /// </summary>
        [DispId(0x60020000)]
        _Application Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns the parent object of the object. Read-only.
        /// </summary>
        [DispId(0x60020001)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020001)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Returns or sets the name of the style.
        /// </summary>
        [DispId(0x60020002)]
        new string Name
        {
            // The getter is declared before the setter because, on a ComImport interface, the
            // order of declared members fixes the order of slots the runtime expects in the native
            // vtable. Moving or removing an accessor shifts every later slot, and calls would land
            // on the wrong native entry.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter shares DispId 0x60020002 with the getter, so late-bound callers reach
            // both through a single dispatch member. [In] marks the BStr as caller-owned input
            // that is only marshalled toward the native side.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns the *GraphicsStyles* object. Read-only.
        /// </summary>
        [DispId(0x60020004)]
        new GraphicsStyles GraphicsStyles { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns one of the constants in the **SolteNor.GraphicsStyleType** 
        /// enumerated type that represents the type of the
        /// GraphicsStyle object. Read-only.
        /// </summary>
        [DispId(0x60020005)]
        new GraphicsStyleType Type { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x60020005)] get; }

        /// <summary>
        /// Resets the property values of the plot, under-plot, over-plot, and plots on
        /// plot and its child objects to their default settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020006)]
        new bool Clear();

        /// <summary>
        /// Copies the property settings from the specified PlotEssenceStyle object to the
        /// latest active plot.
        /// </summary>
        /// <param name="Style">
        /// The *PlotEssenceStyle* object.
        /// </param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030000)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] PlotEssenceStyle Style);

        /// <summary>
        /// Returns or sets the number format of category (group) names for graphs (see
        /// also **CategoryNames2Format**).
        /// </summary>
        [DispId(0x60030001)]
        new NumberFormatStyle CategoryNamesFormat
        {
            // This is declared with "new" and given its own DispId in the 0x6003 range. It hides
            // the inherited member from _IGStyle, so calls through a PlotEssenceStyle reference
            // bind here and not to the base slot. The returned object comes back marshalled as an
            // interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Assigning a NumberFormatStyle passes it by reference as an interface pointer, not as
            // a copied value. The same DispId as the getter keeps property-put and property-get
            // paired for IDispatch callers.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030001)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets the number format of category (group) names legend for graphs
        /// (see also **CategoryNamesFormat**).
        /// </summary>
        [DispId(0x60030003)]
        new NumberFormatStyle CategoryNames2Format
        {
            // The DispIds here rise by two for each property (0x60030001, 0x60030003, 0x60030005).
            // Keep the existing numbers when editing, because late-bound callers resolve members
            // by these ids.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter is paired with the getter above under DispId 0x60030003. Changing one id
            // without the other would split the property for dispatch callers.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030003)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets the format of statistics that are shown in the various graphs.
        /// </summary>
        [DispId(0x60030005)]
        new NumberFormatStyle StatisticsFormat
        {
            // Like the two category-name formats, this hides an _IGStyle member with "new". All
            // three must stay in this position so the vtable slots keep lining up with the native
            // interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030005)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The format object is passed in as an interface pointer, not a value copy, so the
            // native side receives a reference to the caller's object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030005)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For histograms, returns or sets a HistogramTypeStyle object that represents the
        /// settings for the histograms.
        /// </summary>
        [DispId(0x60030007)]
        HistogramTypeStyle HistogramType
        {
            // From here on the members carry no "new" modifier, so they exist only on
            // PlotEssenceStyle and not on _IGStyle. They are still slot-ordered, so new members
            // must be appended after the last one, never inserted between existing ones.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030007)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter uses MarshalAs Interface for the same reason as the getter. Both
            // accessors must agree on the marshalling so a round trip keeps the same interface
            // type.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030007)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For histograms, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030009)]
        StatisticsStyle HistogramStatistics
        {
            // Each chart family has a pair of members: the Type member (odd DispId ending 7, B, F,
            // 3...) and the Statistics member at the next odd id. Keep the pairs adjacent and in
            // this order to preserve both vtable slots and ids.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030009)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The same StatisticsStyle type is used for every chart family's statistics member.
            // Only the DispId tells the native side which family is being set.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030009)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For 3-D histograms, returns or sets a Histogram3DTypeStyle object that represents the
        /// 3-D histogram style settings.
        /// </summary>
        [DispId(0x6003000B)]
        Histogram3DTypeStyle Histogram3DType
        {
            // The DispId 0x6003000B follows 0x60030009 with the usual step of two. Gaps are part
            // of the layout, so do not renumber to close them.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000B)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000B)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For 3-D histograms, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x6003000D)]
        StatisticsStyle Histogram3DStatistics
        {
            // The getter and the setter share 0x6003000D. Both must keep the InternalCall
            // attribute, because the body is supplied by the runtime's COM call path, not by
            // managed code.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000D)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000D)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For sequence plots, returns or sets a SequenceTypeStyle object that represents the
        /// sequence plot style settings.
        /// </summary>
        [DispId(0x6003000F)]
        SequenceTypeStyle SequenceType
        {
            // Sequence plot style sits at 0x6003000F, continuing the step of two from the 3-D
            // histogram members just above.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000F)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003000F)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For sequence plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030011)]
        StatisticsStyle SequenceStatistics
        {
            // Another StatisticsStyle accessor. Its slot position, not its type, distinguishes it
            // from the other statistics members, so reordering members of identical type would
            // silently swap chart families.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030011)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030011)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For box-whisker plots, returns or sets a BoxWhiskerTypeStyle object that represents
        /// the box-whisker plot style settings.
        /// </summary>
        [DispId(0x60030013)]
        BoxWhiskerTypeStyle BoxWhiskerType
        {
            // This follows the same getter-then-setter order as every other property in the
            // interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030013)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030013)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For box-whisker plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030015)]
        StatisticsStyle BoxWhiskerStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030015)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030015)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For scatterplots, returns or sets a ScatterplotTypeStyle object that represents the
        /// scatterplot style settings.
        /// </summary>
        [DispId(0x60030017)]
        ScatterplotTypeStyle ScatterplotType
        {
            // Scatterplot3DType below reuses ScatterplotTypeStyle. The two are told apart only by
            // DispId and slot, so their relative order must be kept.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030017)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030017)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For scatterplots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030019)]
        StatisticsStyle ScatterplotStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030019)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030019)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For 3-dimensional scatterplots, returns or sets a ScatterplotTypeStyle object that
        /// represents the 3-dimensional scatterplot style settings.
        /// </summary>
        [DispId(0x6003001B)]
        ScatterplotTypeStyle Scatterplot3DType
        {
            // This returns the same ScatterplotTypeStyle interface type as ScatterplotType, but it
            // is reached through its own DispId 0x6003001B.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001B)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001B)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For 3-D scatterplots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x6003001D)]
        StatisticsStyle Scatterplot3DStatistics
        {
            // StatisticsStyle for 3-D scatterplots, paired with Scatterplot3DType just above.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001D)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001D)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For normal probability plots, returns or sets a NormalProbabilityTypeStyle object that
        /// represents the normal probability plot style settings.
        /// </summary>
        [DispId(0x6003001F)]
        NormalProbabilityTypeStyle NormalProbabilityType
        {
            // Normal probability, quantile-quantile and probability-probability members follow in
            // a fixed sequence. Each Type member is immediately followed by its Statistics member.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001F)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003001F)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For normal probability plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030021)]
        StatisticsStyle NormalProbabilityStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030021)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030021)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For quantile-quantile plots, returns or sets a QuantileQuantileTypeStyle object that
        /// represents the quantile-quantile plot style settings.
        /// </summary>
        [DispId(0x60030023)]
        QuantileQuantileTypeStyle QuantileQuantileType
        {
            // DispId 0x60030023 continues the step-of-two numbering. The setter below must use the
            // same id.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030023)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030023)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For quantile-quantile plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030025)]
        StatisticsStyle QuantileQuantileStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030025)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030025)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For probability-probability plots, returns or sets a
        /// ProbabilityProbabilityTypeStyle object that represents the
        /// probability-probability plot style settings.
        /// </summary>
        [DispId(0x60030027)]
        ProbabilityProbabilityTypeStyle ProbabilityProbabilityType
        {
            // The probability-probability pair occupies 0x60030027 and 0x60030029.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030027)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030027)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For probability-probability plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030029)]
        StatisticsStyle ProbabilityProbabilityStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030029)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030029)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For missing data plots, returns or sets a MissingDataPlotTypeStyle object that represents
        /// the missing data plot style settings.
        /// </summary>
        [DispId(0x6003002B)]
        MissingDataPlotTypeStyle MissingDataPlotType
        {
            // Missing data plots continue the type and statistics pairing at 0x6003002B and
            // 0x6003002D.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003002B)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003002B)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For missing data plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x6003002D)]
        StatisticsStyle MissingDataPlotStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003002D)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003002D)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For ternary plots, returns or sets a TernaryPlotTypeStyle object that represents the
        /// ternary plot style settings.
        /// </summary>
        [DispId(0x6003002F)]
        TernaryPlotTypeStyle TernaryPlotType
        {
            // Ternary plot members occupy 0x6003002F and 0x60030031.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003002F)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003002F)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For ternary plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030031)]
        StatisticsStyle TernaryPlotStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030031)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030031)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For icon plots, returns or sets an IconPlotTypeStyle object that represents the icon
        /// plot style settings.
        /// </summary>
        [DispId(0x60030033)]
        IconPlotTypeStyle IconPlotType
        {
            // Icon plot members occupy 0x60030033 and 0x60030035, the last family that has a
            // Statistics partner.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030033)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030033)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// For icon plots, returns or sets the StatisticsStyle object.
        /// </summary>
        [DispId(0x60030035)]
        StatisticsStyle IconPlotStatistics
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030035)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030035)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets a BagplotTypeStyle object that represents the bagplot style settings.
        /// </summary>
        [DispId(0x60030037)]
        BagplotTypeStyle BagplotType
        {
            // Bagplot, rangeplot and parallel-coordinate members have a Type member only, with no
            // StatisticsStyle partner. The step of two between their DispIds still holds.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030037)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030037)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets a RangeplotTypeStyle object that represents the rangeplot
        /// style settings.
        /// </summary>
        [DispId(0x60030039)]
        RangeplotTypeStyle RangeplotType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030039)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030039)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Returns or sets a ParallelCoordPlotTypeStyle object that represents the
        /// parallel coordinates plots style settings.
        /// </summary>
        [DispId(0x6003003B)]
        ParallelCoordPlotTypeStyle ParallelCoordPlotType
        {
            // This is the last member of the interface, at DispId 0x6003003B. Any new member
            // belongs after it so earlier slots keep their positions.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003003B)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6003003B)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
