/*
 * Derives descriptive details of a model from its PMML text and leaves subclasses to supply PMML
 * and PMML4_2. Each getter builds a new PMMLParser over the current PMML. Every read therefore
 * parses the text again and reflects any later change to PMML.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[ComVisible(false)]
	public abstract class ModelPMMLNameDetailBase
	{
		public abstract string PMML
		{
			get;set;
		}
		public abstract string PMML4_2
		{
			get;set;
		}
		public virtual string Name
		{
			get
			{
                PMMLParser pmmlParser = new PMMLParser(this.PMML);
                if (pmmlParser != null)
                    return pmmlParser.PMMLNodeName;
                return null;
			}
		}
		public virtual string FilePath
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		public virtual string DependentVariableName
		{
			get
			{
                PMMLParser pmmlParser = new PMMLParser(this.PMML);
                if (pmmlParser != null)
                {
                    // One dependent variable returns its name, several return the parser's
                    // combined DependentVariableNames, and an empty or absent list returns null.
                    List<string> DepVars = pmmlParser.DependentVariable;
                    if (DepVars != null && DepVars.Count > 0)
                    {
                        if (DepVars.Count > 1)
                            return pmmlParser.DependentVariableNames;
                        else
                            return pmmlParser.DependentVariable[0];
                    }
                }
                return null;
			}
		}
		public virtual EnumModelType TypeOfModel
		{
			get
			{
                PMMLParser pmmlParser = new PMMLParser(this.PMML);
				if (pmmlParser != null)
				{
					List<string> DepVars = pmmlParser.DependentVariable;
					// The response kind picks the type: categorical gives Classification,
					// non-categorical gives Regression, and an unknown (null) kind falls through
					// to Auto.
					bool? IsCategorical = pmmlParser.IsResponseCategorical;
					if (IsCategorical.HasValue)
					{
						if (!IsCategorical.Value)
							return EnumModelType.Regression;
						return EnumModelType.Classification;
					}
				}
				return EnumModelType.Auto;
			}
		}
	}
}
