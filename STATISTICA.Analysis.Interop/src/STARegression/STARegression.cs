/*
 * Enumerations that name integer option codes for the regression analysis; each member's value is
 * set explicitly, so reordering members changes nothing, but renumbering one changes the code it
 * sends.
 */
namespace STARegression {
    #pragma warning disable 1591


    public enum __MIDL___MIDL_itf_Regression_0000_0000_0001 {

        scRegRawData = 0,

        scRegCorrelationMatrix = 1,
    }

    public enum __MIDL___MIDL_itf_Regression_0000_0000_0002 {

        /// <summary>
        /// Shares the value 0 with scRegStandard, so the two compare equal and ToString on 0 may
        /// give either name.
        /// </summary>
        scRegAlleffects = 0,

        scRegStandard = 0,

        scRegForwardStepwise = 1,

        scRegBackwardStepwise = 2,
    }

    public enum __MIDL___MIDL_itf_Regression_0000_0000_0003 {

        scRegIncludedInModel = 0,

        scRegSetToZero = 1,
    }

    public enum __MIDL___MIDL_itf_Regression_0000_0000_0004 {

        scRegSummaryOnly = 0,

        scRegAtEachStep = 1,
    }

    public enum __MIDL___MIDL_itf_Regression_0000_0000_0005 {

        scRegLinearRegression = 1,

        scRegFixedNonlinearRegression = 2,
    }

    #pragma warning restore 1591
}
