/*
 * Exposes a native neural-network component to managed code as a COM wrapper. Every member is
 * extern, and the methods and property accessors are marked InternalCall, so no managed body runs
 * and the runtime hands each call to the COM object. Members above the event carry DispIds, and
 * each get_ and set_ pair shares one DispId so the call is routed as a get or put of the same
 * property. Getters return BSTR strings while setters take VARIANT objects, and the dynamic
 * properties at the end carry plain object values, so type mismatches show up only at run time,
 * from the COM side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STASANN
{
    /// <summary>
    /// The Guid is the class identifier COM uses to find and create the native object; with
    /// ComImport, new on this class creates it through COM, and FCanCreate marks it as creatable.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers reach
    /// members through the implemented interfaces. ComSourceInterfaces names SANNEvents, with the
    /// trailing \0 ending the list, so the event can be wired. DefaultMember makes a member named
    /// Name the default for late-bound and reflection-based access.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E28027-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("STASANN.SANNEvents\0")]
    [System.Reflection.DefaultMember("Name")]
    public class SANNCustomNeuralNetworkClass : _SANNCustomNeuralNetwork, SANNCustomNeuralNetwork, SANNEvents_Event 
    {
        // Methods:
        // Cancel closes the neural networks dialog.

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Cancel();

        // Activation functions currently available in STATISTICA Neural Networks

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809418)]
        public virtual extern object ActivationFunctions();

        /// <summary>
        /// The integer comes straight back from the COM call; the wrapper neither checks it nor
        /// throws on any value, so what the number means is left to the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int OK();

        // Controls the display of the view models dialog of neural networks.

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809344)]
        public virtual extern string get_ModelListView();
        /// <summary>
        /// This setter and its getter share DispId 1610809344, which is what routes the pair as one
        /// property, so changing either DispId breaks the pairing. The argument is marshalled as a
        /// VARIANT (UnmanagedType.Struct) and may have any type, but reading the property back
        /// always yields a string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809344)]
        public virtual extern void set_ModelListView([MarshalAs(UnmanagedType.Struct), In] object pVal);

        // Brings results to the foreground.

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        public virtual extern void GoToResults();

        // Save networks as PMML

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        public virtual extern void SaveNetworksPMML([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as C code

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        public virtual extern void SaveNetworksC([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Sets the hidden layer activation function.

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809357)]
        public virtual extern string get_HiddenLayerActivationFunction();
        /// <summary>
        /// Same put/get pairing as ModelListView, on DispId 1610809357: the value goes in as a
        /// VARIANT and comes back out as a BSTR string. Any check that the name is a real
        /// activation function happens in the native object, not here.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809357)]
        public virtual extern void set_HiddenLayerActivationFunction([MarshalAs(UnmanagedType.Struct), In] object pVal);

        // Set the output activation function.

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809359)]
        public virtual extern string get_OutputActivationFunction();
        /// <summary>
        /// Shares DispId 1610809359 with get_OutputActivationFunction. This is separate from the
        /// hidden-layer DispId, so setting one activation function leaves the other property
        /// untouched as far as this class is concerned.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809359)]
        public virtual extern void set_OutputActivationFunction([MarshalAs(UnmanagedType.Struct), In] object pVal);

        // Sets or gets the Network training algorithm.

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809375)]
        public virtual extern string get_TrainingAlgorithm();
        /// <summary>
        /// Put half of the training-algorithm property on DispId 1610809375. Because the parameter
        /// is object, passing a number, a string or null all compile; whether the native side
        /// accepts the value is known only when the call runs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809375)]
        public virtual extern void set_TrainingAlgorithm([MarshalAs(UnmanagedType.Struct), In] object pVal);

        // Check that the specified hidden unit count is valid for MLP

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809398)]
        public virtual extern void CheckNumberOfHiddenUnitsMLP(ref int HiddenUnits);

        // Check that the specified hidden unit count is valid for RBF

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809399)]
        public virtual extern void CheckNumberOfHiddenUnitsRBF(ref int HiddenUnits);

        // Save networks as SAS code

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809410)]
        public virtual extern void SaveNetworksSAS([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as CSharp code

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809411)]
        public virtual extern void SaveNetworksCSharp([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as SQL code

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809412)]
        public virtual extern void SaveNetworksSQL([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as Java code

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809413)]
        public virtual extern void SaveNetworksJava([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as UDF code

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809414)]
        public virtual extern void SaveNetworksUDF([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as Teradata SQL code

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809415)]
        public virtual extern void SaveNetworksTeradata([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as Java code with map reduce

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809416)]
        public virtual extern void SaveNetworksJavaMapReduce([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        // Save networks as PMML version 4.2

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809417)]
        public virtual extern void SaveNetworksPMML4_2([MarshalAs(UnmanagedType.BStr), In] string filename = "");

        /// <summary>
        /// Subscribing goes through the SANNEvents source interface named on the class, so handlers
        /// run when the native object raises training progress. The handler shape is fixed by
        /// SANNEvents_OnTrainingProgressEventHandler.
        /// </summary>
        public virtual extern event SANNEvents_OnTrainingProgressEventHandler OnTrainingProgress;

        // Members used by sta_net_DMModel (see the interface); no DispIds known.
        public virtual extern dynamic UseMultilayerPerceptron { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Nothing in this class links this flag to UseMultilayerPerceptron. Setting both, or
        /// neither, is not stopped here; any rule about picking one network type lives in the
        /// native object.
        /// </summary>
        public virtual extern dynamic UseRadialBasisFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Like the network-type flags, this and UseSumOfSquaresErrorFunction are independent
        /// properties. This class keeps no rule that exactly one error function is chosen.
        /// </summary>
        public virtual extern dynamic UseCrossEntropyErrorFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UseSumOfSquaresErrorFunction { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Because the property is dynamic, assigning a value of a different type (for example 5.0
        /// instead of 5) compiles. The conversion, or the failure, happens at the COM call.
        /// </summary>
        public virtual extern dynamic NumberOfNetworksToTrainCustom { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// CheckNumberOfHiddenUnitsMLP and CheckNumberOfHiddenUnitsRBF take the count by ref, so
        /// the native side may write a different count back into the variable. Passing the count
        /// through the matching check before assigning it here keeps any such change.
        /// </summary>
        public virtual extern dynamic NumberOfNeuronsForTheHiddenLayer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Learning rate and Momentum are plain dynamic values with no range checks in this class,
        /// so values such as negatives reach the native object as given.
        /// </summary>
        public virtual extern dynamic LearningRate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic Momentum { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The cycle count has no lower bound here. Whether zero or a negative number is rejected,
        /// or how it is treated, is decided by the native object.
        /// </summary>
        public virtual extern dynamic NumberOfTrainingCycles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// This flag and GaussRandomizeTheWeights are separate properties, and this class does not
        /// clear one when the other is set.
        /// </summary>
        public virtual extern dynamic UniformRandomizeTheWeights { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic GaussRandomizeTheWeights { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// MeanForGaussRandomization and VarianceForGaussRandomization are stored regardless of
        /// GaussRandomizeTheWeights; this class does not make them depend on that flag.
        /// </summary>
        public virtual extern dynamic MeanForGaussRandomization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic VarianceForGaussRandomization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ErrorImprovement and NumberOfCyclesForErrorImprovement can be set whatever this flag
        /// holds, since no member here reads one property to decide another.
        /// </summary>
        public virtual extern dynamic ApplyStoppingConditions { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic ErrorImprovement { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic NumberOfCyclesForErrorImprovement { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The decay flags and their constants come in two pairs, one for the hidden layer and one
        /// for the output layer. Each flag and its constant are set independently.
        /// </summary>
        public virtual extern dynamic UseHidWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic HiddenLayerDecayConstant { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic UseOutWeightDecay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic OutputLayerDecayConstant { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The seed value can be set whether or not this flag is on. Any link between the two is
        /// kept by the native object.
        /// </summary>
        public virtual extern dynamic UseFixedSeedForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic SeedValueForNetworkInitialization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The two Include flags below are separate properties, and this class does not tie them to
        /// DisplayRealTimeTrainingGraph.
        /// </summary>
        public virtual extern dynamic DisplayRealTimeTrainingGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        public virtual extern dynamic IncludeTestErrorInRealTimeTrainGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Like every dynamic property here, reading this one returns object typed as dynamic.
        /// Member access or conversion on the result is resolved at run time, and a mismatch throws
        /// there rather than at compile time.
        /// </summary>
        public virtual extern dynamic IncludeTrainErrorInRealTimeTrainGraph { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
    }
}
