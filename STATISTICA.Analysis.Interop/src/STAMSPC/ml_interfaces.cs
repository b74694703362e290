/*
 * Declares a COM-imported dual interface through which .NET code reads and writes the settings of
 * an analysis dialog object, plus an enum of analysis-type codes. The interface has no managed
 * implementation, and calls go through the runtime's COM marshalling to the native object behind
 * it. Each member's DispId names it for late-bound callers, and its position gives its vtable slot
 * for early-bound ones. Strings travel as BSTRs and most object values as VARIANTs, while
 * Application and Parent come back as IDispatch pointers.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STAMSPC;

namespace STAMSPC
{
    /// <summary>
    /// Because the interface is imported and dual, members are bound by declaration order as well
    /// as by DispId. Adding, removing or reordering any member here shifts the vtable slots of
    /// every member that follows, so early-bound calls would land on the wrong native method even
    /// though the DispIds are unchanged.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C33B-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    public interface TMPLSStartup : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the IDispatch default-member id, which together with DefaultMember lets
        /// late-bound clients read Name by invoking the object itself.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        object Application
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// OK hands back the int produced by the native method unchanged; this declaration gives no
        /// meaning to its value.
        /// </summary>
        [DispId(3)]
        int OK();

        [DispId(4)]
        void Cancel();

        /// <summary>
        /// The Results* members through ResultsOutputFields are write-only. Most are marshalled as
        /// VARIANTs, so any value the COM side accepts can be passed, and nothing on this side
        /// checks its type or content.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(8)]
        int ResultsOption
        {
            [DispId(8)]
            [param: In]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Variables and the *Codes pairs below are declared as separate get_ and set_ methods
        /// rather than properties because the getter returns a BSTR while the setter takes a
        /// VARIANT, and a C# property cannot have different getter and setter types. SpecialName
        /// and the shared DispId keep each pair mapped to one COM property.
        /// </summary>
        [SpecialName]
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// The setter accepts any VARIANT, so a caller may pass a string or an array, but reading
        /// back through get_Variables yields the value as a string.
        /// </summary>
        [SpecialName]
        [DispId(1610809344)]
        void set_Variables([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// From here on, each property has one DispId shared by its getter and setter. Consecutive
        /// properties step the id by two, continuing the sequence used by the method pairs above.
        /// </summary>
        [DispId(1610809346)]
        int CategoricalResponse
        {
            [DispId(1610809346)]
            get;
            [DispId(1610809346)]
            [param: In]
            set;
        }

        [SpecialName]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();

        [SpecialName]
        [DispId(1610809348)]
        void set_ResponseCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FactorCodes();

        [SpecialName]
        [DispId(1610809350)]
        void set_FactorCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TimeCodeForDependents();

        [SpecialName]
        [DispId(1610809352)]
        void set_TimeCodeForDependents([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName]
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_BatchCodes();

        [SpecialName]
        [DispId(1610809354)]
        void set_BatchCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName]
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TimeCodes();

        [SpecialName]
        [DispId(1610809356)]
        void set_TimeCodes([In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(1610809358)]
        int MaxIterations
        {
            [DispId(1610809358)]
            get;
            [DispId(1610809358)]
            [param: In]
            set;
        }

        /// <summary>
        /// Values are passed as a double with no range check on this side, so any validation of the
        /// tolerance happens only in the COM object.
        /// </summary>
        [DispId(1610809360)]
        double EpsilonOfConvergence
        {
            [DispId(1610809360)]
            get;
            [DispId(1610809360)]
            [param: In]
            set;
        }

        /// <summary>
        /// Settings such as AutoFitByCrossValidation and CrossValidationOff are typed as int rather
        /// than bool. The written value crosses to the native side unchanged instead of being
        /// converted to a VARIANT_BOOL.
        /// </summary>
        [DispId(1610809362)]
        int AutoFitByCrossValidation
        {
            [DispId(1610809362)]
            get;
            [DispId(1610809362)]
            [param: In]
            set;
        }

        [DispId(1610809364)]
        int FixedNumberOfComponents
        {
            [DispId(1610809364)]
            get;
            [DispId(1610809364)]
            [param: In]
            set;
        }

        [DispId(1610809366)]
        int NumberOfComponents
        {
            [DispId(1610809366)]
            get;
            [DispId(1610809366)]
            [param: In]
            set;
        }

        [DispId(1610809368)]
        int MinEigenvalueLimit
        {
            [DispId(1610809368)]
            get;
            [DispId(1610809368)]
            [param: In]
            set;
        }

        [DispId(1610809370)]
        double EigenvalueLimit
        {
            [DispId(1610809370)]
            get;
            [DispId(1610809370)]
            [param: In]
            set;
        }

        [DispId(1610809372)]
        int VFoldCrossValidation
        {
            [DispId(1610809372)]
            get;
            [DispId(1610809372)]
            [param: In]
            set;
        }

        [DispId(1610809374)]
        int CrossValidationOff
        {
            [DispId(1610809374)]
            get;
            [DispId(1610809374)]
            [param: In]
            set;
        }

        [DispId(1610809376)]
        int NumberOfCrossValidationFolds
        {
            [DispId(1610809376)]
            get;
            [DispId(1610809376)]
            [param: In]
            set;
        }

        [DispId(1610809378)]
        int RandomSeedOfCrossValidation
        {
            [DispId(1610809378)]
            get;
            [DispId(1610809378)]
            [param: In]
            set;
        }

        [DispId(1610809380)]
        double MinPercentageOfValidCases
        {
            [DispId(1610809380)]
            get;
            [DispId(1610809380)]
            [param: In]
            set;
        }

        [DispId(1610809382)]
        double MinPercentageOfValidVars
        {
            [DispId(1610809382)]
            get;
            [DispId(1610809382)]
            [param: In]
            set;
        }

        [DispId(1610809384)]
        int ApplyMemoryLimit
        {
            [DispId(1610809384)]
            get;
            [DispId(1610809384)]
            [param: In]
            set;
        }

        [DispId(1610809386)]
        double MemoryLimitInMB
        {
            [DispId(1610809386)]
            get;
            [DispId(1610809386)]
            [param: In]
            set;
        }

        [DispId(1610809388)]
        int DoNotScaleVariables
        {
            [DispId(1610809388)]
            get;
            [DispId(1610809388)]
            [param: In]
            set;
        }

        [DispId(1610809390)]
        int UnitStandardDeviations
        {
            [DispId(1610809390)]
            get;
            [DispId(1610809390)]
            [param: In]
            set;
        }

        [DispId(1610809392)]
        int IsRawData
        {
            [DispId(1610809392)]
            get;
            [DispId(1610809392)]
            [param: In]
            set;
        }

        [DispId(1610809394)]
        int NumberOfTimeIntervals
        {
            [DispId(1610809394)]
            get;
            [DispId(1610809394)]
            [param: In]
            set;
        }
    }
}

namespace STAMachineLearning
{
    /// <summary>
    /// The first three members take implicit values counting up from 0: scMLSVM is 0, scMLNB is 1
    /// and scMLKNN is 2. The later members set explicit values, which leaves 4 without a name.
    /// </summary>
    public enum MLTypeOfAnalysis
    {
        scMLSVM,  // Support Vector Machines
        scMLNB, // Naive Bayes
        scMLKNN, // k-Nearest Neighbours
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        SNN_Analysis = 3,
        /// <summary>
        /// kNaiveBayes shares the value 1 with scMLNB, so a switch cannot have case labels for
        /// both. ToString or Enum.GetName on 1 may return either name, so compare these members by
        /// value rather than by their text.
        /// </summary>
        kNaiveBayes = scMLNB,
        /// <summary>
        /// Regression is 5, so casting 4 to this enum gives a value that matches no named member,
        /// and Enum.IsDefined returns false for it.
        /// </summary>
        Regression = 5,
    }
}
