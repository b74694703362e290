using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class is the base implementation for results. It provides a single property which is IModel. 
    /// This property allows the interaction the UI objects to interact with subclasses of ResultsBase.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class ResultsBase: ViewModelBase
    {
		/// <summary>
		/// The interface that is used to notify the Model (Node) that values have changed in the ViewModel. 
		/// </summary>
		protected IModel ModelInterface
		{
			// Null unless ParametersObject is a ViewModelMainBase; derived classes must check for
			// null before sending notifications to the model.
			get 
			{ 
				IModel model = null;

				if (this.ParametersObject != null && this.ParametersObject is ViewModelMainBase)
					model = (this.ParametersObject as ViewModelMainBase).ModelInterface;

                return model;
			}
		}

        #region Command Methods
        /// <summary>
        /// When a UI Object invokes a Command the Parameters object are the object on which the Command is invoked. For example a combo box List Box, etc.
        /// The caller of this method must cast the object to type which is wants to use (this is known a priori)
        /// </summary>
        /// <param name="val">Object on which the command was invoked</param>
        /// <see cref="AlreRen.STATISTICA.NET.Include.Command.RelayCommand"/>
        public virtual void WireCommands(object mainparameters)
        {
            // Only stores the parameters object; derived classes that override this must call the
            // base method so ModelInterface can resolve.
            this.ParametersObject = mainparameters;
        }
        #endregion
    }
}
