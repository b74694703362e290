/*
 * Declares managed COM dispatch interfaces and type-library constants for a simulation-and-risk
 * analysis dialog, so .NET code can drive that dialog through a runtime-callable wrapper.
 * SRAStartup extends StaAnalysisDialog and repeats every base member with `new`, in the same order
 * and with the same DispIds, before adding two properties of its own. A ComImport dual interface
 * takes its vtable slots only from its own declaration order, so those repeats keep the derived
 * slots in line with the COM layout. Late-bound callers reach members by DispId instead, so both
 * slot order and DispIds must be kept. The enums pass across as plain integers.
 */
namespace STASimulationAndRisk {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface SRAStartup 
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C396-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface SRAStartup : StaAnalysisDialog {
        
        /// <summary>
        /// Name is the DefaultMember, so late-bound or reflective callers that ask for the default
        /// member get it, and DispId 0 is the standard IDispatch default-value id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        new string Name {
            // The getter repeats the property's DispId, and the result arrives as a COM BSTR that
            // the marshaller turns into a managed string.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Application and Parent come back as IDispatch pointers, so the caller gets a COM object
        /// wrapper typed as object and must cast it or bind late to call into it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new object Application {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// OK and Cancel are methods rather than properties, and without PreserveSig a failing
        /// HRESULT from either surfaces as an exception; the int from OK is the COM method's
        /// retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        new int OK();

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        new void Cancel();

        /// <summary>
        /// The Results* members from here through ResultsOutputFields are write-only, because only
        /// a setter is declared, so reading one from .NET does not compile; Struct marshalling
        /// wraps the passed object into a VARIANT, so strings, numbers or arrays can be sent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        new object ResultsSelection {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        new object ResultsSelectionOption {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        new object ResultsVariables {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ResultsOption takes a plain int with no MarshalAs, so it crosses as a 32-bit integer
        /// rather than a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        new int ResultsOption {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        new object ResultsCodes {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The file name goes across as a BSTR, and a null reference arrives as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        new string ResultsSaveFileName {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new object ResultsValues {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        new object ResultsOutputFields {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// TypeOfAnalysis is the first member SRAStartup adds beyond the base dialog; its getter
        /// and setter share one DispId, and ComAliasName records that the type library declares the
        /// value as the SRAOptions alias rather than as a raw integer type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
		[System.Runtime.InteropServices.ComAliasName("STASimulationAndRisk.SRAOptions")]
        SRAOptions TypeOfAnalysis {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
			[return: System.Runtime.InteropServices.ComAliasName("STASimulationAndRisk.SRAOptions")]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.ComAliasName("STASimulationAndRisk.SRAOptions")]
            set;
        }

        /// <summary>
        /// AutoProfiler is write-only, and its setter carries the FHidden flag, so type-library
        /// browsers are told not to list it, although it can still be called by DispId or vtable
        /// slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        int AutoProfiler {
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
			[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
			[param: System.Runtime.InteropServices.In()]
            set;
        }
    }

	
	/// <summary>
	/// Dispatch interface StaAnalysisDialog 
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Reflection.DefaultMemberAttribute("Name")]
	[System.Runtime.InteropServices.GuidAttribute("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
	public interface StaAnalysisDialog {
		
		/// <summary>
		/// Member order here sets this interface's vtable slots after the IDispatch methods, and
		/// SRAStartup repeats the same order; both must stay matched to the COM layout, or calls
		/// land in the wrong native function.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		string Name {
			[System.Runtime.InteropServices.DispIdAttribute(0)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		object Application {
			[System.Runtime.InteropServices.DispIdAttribute(1)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		object Parent {
			[System.Runtime.InteropServices.DispIdAttribute(2)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		int OK();
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void Cancel();
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		object ResultsSelection {
			[System.Runtime.InteropServices.DispIdAttribute(5)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		object ResultsSelectionOption {
			[System.Runtime.InteropServices.DispIdAttribute(6)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		object ResultsVariables {
			[System.Runtime.InteropServices.DispIdAttribute(7)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		int ResultsOption {
			[System.Runtime.InteropServices.DispIdAttribute(8)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		object ResultsCodes {
			[System.Runtime.InteropServices.DispIdAttribute(9)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		string ResultsSaveFileName {
			[System.Runtime.InteropServices.DispIdAttribute(10)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		object ResultsValues {
			[System.Runtime.InteropServices.DispIdAttribute(11)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		object ResultsOutputFields {
			[System.Runtime.InteropServices.DispIdAttribute(12)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
	}

	/// <summary>
	/// Constants for enum SupportedDistributionsType 
	/// </summary>
	public enum SupportedDistributionsType {
		/// <summary>
		/// SupportedDistributionsType and StatisticaSupportedDistributions list the same sixteen
		/// distributions with the same values 0 to 15 in the same order, so a value of one can be
		/// cast to the other without a lookup table.
		/// </summary>
		scNormalDistr = 0,
		scLogNormal = 1,
		scFoldedNormal = 2,
		scHalfNormal = 3,
		scRayleigh = 4,
		scWeibull = 5,
		scGaussianMixture = 6,
		scJohnson = 7,
		scGenExtreme = 8,
		scGenPareto = 9,
		scTriangular = 10,
		scBinomial = 11,
		scPoisson = 12,
		scGeometric = 13,
		scBernoulli = 14,
		scDiscrete = 15,
	}
	
	/// <summary>
	/// Constants for enum StatisticaSupportedDistributions 
	/// </summary>
	public enum StatisticaSupportedDistributions {
		DistrNormal = 0,
		DistrLogNormal = 1,
		DistrFoldedNormal = 2,
		DistrHalfNormal = 3,
		DistrRayleigh = 4,
		DistrWeibull = 5,
		DistrGaussianMixture = 6,
		DistrJohnson = 7,
		DistrGenExtreme = 8,
		DistrGenPareto = 9,
		DistrTriangular = 10,
		DistrBinomial = 11,
		DistrPoisson = 12,
		DistrGeometric = 13,
		DistrBernoulli = 14,
		DistrDiscrete = 15,
	}
	
	/// <summary>
	/// Constants for enum SimulationMethods 
	/// </summary>
	public enum SimulationMethods {
		/// <summary>
		/// SimulationMethods numbers its five entries 0 to 4 with no gaps; the values travel as
		/// plain integers, so renumbering one changes what the COM side receives.
		/// </summary>
		MonteCarlo = 0,
		LHS = 1,
		ImanConover = 2,
		LHSwImanConover = 3,
		Norta = 4,
	}
	
	/// <summary>
	/// Constants for enum __MIDL___MIDL_itf_SimulationAndRisk_0000_0000_0001 
	/// </summary>
	public enum __MIDL___MIDL_itf_SimulationAndRisk_0000_0000_0001 {
		/// <summary>
		/// The enum keeps the MIDL-generated name from the type library, and its four values run 0
		/// to 3.
		/// </summary>
		scSRAFitDistribution = 0,
		scSRARunSimulation = 1,
		scSRADesignSimulation = 2,
		scSRASimulationProfiler = 3,
	}
}
