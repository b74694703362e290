/*
 * Binds the WinForms controls of a recipe step's tab page to a keyed value collection held by the
 * step model, and forwards run, validate and clear requests to the step engine.
 * InitializeProperties registers the step with the ProjectProperties object held in Tag.
 * InitializeControls then merges subclass defaults (Keys/Values) into the model's collection and
 * loads the visible tagged controls from it, while Dictionary and PrepareDictionary read control
 * values back into a collection. Each control's Tag holds its collection key before the first
 * separator, and as its third separated part a base type that decides how combo box indexes are
 * numbered. After runs and clears, UpdateTabPage refreshes buttons and help text, and the steps
 * tree found four parents up gets a status icon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisibleAttribute(false), Designer(typeof(Designer), typeof(IRootDesigner))]
    public class StepTabBase : TabPage
    {
        /// <summary>
        /// When true, InitializeProperties forces the page to a fixed location and size; a subclass
        /// turns it off through ResizeToSetValue before that call to keep its own layout.
        /// </summary>
        private bool  m_ResizeToSetValue = true;

        public StepTabBase()
        {
        }

        /// <summary>
        /// Stores tag and node through the base class, then, for a step tab only, registers the
        /// node with the ProjectProperties object that tag must hold. When issteptab is false
        /// nothing is registered and tag is not cast. The page title is set from tabpagename in
        /// both cases.
        /// </summary>
        public override void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            base.InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
            if (issteptab)
            {
                NodeTag step = (NodeTag)nodetag;
                ((ProjectProperties)tag).AddStep(ref step, ref parentnodetag);
            }
            this.Text = tabpagename;
            if (m_ResizeToSetValue)
            {
                this.Location = new Point(4, 22);
                this.Size = new Size(344, 350);
            }
        }

        /// <summary>
        /// Overload for callers that carry an analysis identifier; the base version ignores it and
        /// delegates to the five-argument form.
        /// </summary>
        public virtual void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag, object analysisidentifier)
        {
            InitializeProperties(ref tag, ref nodetag, tabpagename, issteptab, ref parentnodetag);
        }

        /// <summary>
        /// Order matters: control enabling is set first from whether the target variable is
        /// continuous, then missing defaults are added to the model's collection for
        /// AnalysisIdentifier. Controls whose key the model lacks therefore still receive a value
        /// when the collection is loaded into them.
        /// </summary>
        protected virtual void InitializeControls(Object AnalysisIdentifier)
        {
            ControlState(IsTargetVariableContinuous);
            KeyValueCustomCollection dic = StepModel.Dictionary(AnalysisIdentifier);
            AddValueToDictionary(ref dic);
            InitializeTabControlFromDictionary(ref dic);
        }

        /// <summary>
        /// Hook for subclasses to enable or disable controls by target variable type; does nothing
        /// here.
        /// </summary>
        protected virtual void ControlState(bool continuous)
        {
        }
     
        /// <summary>
        /// Runs and validates through the engine; a null messageID afterwards counts as success and
        /// turns the selected tree node green. Any exception is shown in a message box after the
        /// progress bar is stopped and is not rethrown, so callers learn of failure only through
        /// messageID and the dialog.
        /// </summary>
        public virtual void RunAndValidate(ref string messageID)
        {
            
            try
            {
                Step.RunAndValidate(ref messageID);
                if (messageID == null && StepsView != null)
                {
                    StepsView.StepsTree.SelectedStepImageIndex = NodeColor.Green;
                }
                EnableRunAndValidateButton();


            }
            catch (Exception ex)
            {
                if (ProjectProperties != null && ProjectProperties.ProgressBar != null)
                    ProjectProperties.ProgressBar.Stop();
                Resource.MessageBoxOK(ex.Message,  ProjectProperties);
            }
            finally
            {
                // Runs on success and failure alike: a full garbage collection followed by a wait
                // for pending finalizers.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

  

        /// <summary>
        /// Run and validate is offered only while the model is not yet validated and the project is
        /// not in option-setting mode.
        /// </summary>
        public virtual void EnableRunAndValidateButton()
        {
            if (this.StepView != null)
                StepsView.EnableRunAndValidate = !StepModel.IsValidated && !ProjectProperties.OptionSettingMode;
        }

        public virtual void RunAndValidateAdvanceTab(ref string messageID, System.Type AdvanceTabType)
        {
            Step.RunAndValidateAdvance(ref messageID, AdvanceTabType);
        }

        /// <summary>
        /// ClearingStep is set for the duration of the engine's clear and then restored to its
        /// earlier value rather than to false, so a clear nested inside another keeps the outer
        /// flag set. Afterwards this page, its advance tabs and its options tabs are refreshed and
        /// the tree node is marked yellow.
        /// </summary>
        public virtual void ClearStep()
        {
            bool oldState = ProjectProperties.ClearingStep;
            ProjectProperties.ClearingStep = true;
            try
            {
                Step.ClearStep();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            ProjectProperties.ClearingStep = oldState;
            UpdateTabPage( null);
            UpdateAdvanceTabs();
            if (StepsView != null)
                StepsView.StepsTree.SelectedStepImageIndex = NodeColor.Yellow;
        }



        /// <summary>
        /// Advance tabs are only refreshed, while options tabs are also cleared by UpdateTabsList.
        /// The same list is emptied and reused for the second pass.
        /// </summary>
        internal virtual void UpdateAdvanceTabs()
        {
            ArrayList arlst = new ArrayList();
            ListOfAdvanceTabObjects(ref arlst);
            UpdateTabsList(ref arlst, (int)TabTypes.AdvanceTab);
            arlst.Clear();
            ListOfOptionsTabObjects(ref arlst);
            UpdateTabsList(ref arlst, (int)TabTypes.OptionsTab);// clearstep too
        }

        /// <summary>
        /// Each object must be a StepTabBase, and for iType OptionsTab also a StepOptionTab, or the
        /// casts throw. A null or empty list does nothing.
        /// </summary>
        private void UpdateTabsList(ref ArrayList arraylist, int iType)
        {
            if (arraylist != null && arraylist.Count > 0)
            {
                foreach (object obj in arraylist)
                {
                    if (iType == (int)TabTypes.OptionsTab)
                        ((StepOptionTab)obj).ClearStep();
                    ((StepTabBase)obj).UpdateTabPage(null);
                }
            }
        }

        /// <summary>
        /// Defaults are added first, for missing keys only, and then each visible tagged control
        /// overwrites its key, so control values win over defaults.
        /// </summary>
        public virtual void Dictionary(ref KeyValueCustomCollection dictionary)
        {
            AddValueToDictionary(ref dictionary);
            // Some controls are grouped in GroupBox as in case of BiClustering, so we need to get into the
            // controls of the groupbox too.
            foreach (Control c in ControlsWithGroupBoxChildren())
                AssignControlValueToDictionary(ref dictionary, c);
        }

        /// <summary>
        /// Keys and Values are parallel arrays: Values[k] is the default for Keys[k], so Values
        /// must be at least as long as Keys. Keys already present keep their values, and with the
        /// base class's null Keys nothing is added. Example: Keys {a, b}, Values {1, 0} and a
        /// collection holding only a: b=0 is added and a is untouched.
        /// </summary>
        protected virtual void AddValueToDictionary(ref KeyValueCustomCollection dictionary)
        {
            if (dictionary == null || Keys == null) return;
            int k = 0;
            foreach (string key in Keys)
            {
                if (!dictionary.IsKeyInCollection(key))
                    dictionary.ReplaceOrAddValueAtKey(key, Values[k]);
                k++;
            }
        }

        /// <summary>
        /// Skips invisible and untagged controls. A Tag that is not a string, or a DictionaryKey
        /// that throws, yields no key and the control is skipped. A control whose DictionaryValue
        /// is null, such as a type that method does not handle, is skipped too.
        /// </summary>
        private void AssignControlValueToDictionary(ref KeyValueCustomCollection dictionary, Control c)
        {
            //Only add values for the Visible controls and not for the invisible controls
            if (!c.Visible) return;
            if (c.Tag != null)
            {
                System.Object key = null;
                try
                { key = DictionaryKey((string)c.Tag); }
                catch
                { key = null; }
                System.Object val = DictionaryValue(c);
                if (key != null && val != null)
                    dictionary.ReplaceOrAddValueAtKey(key,val);
            }

        }

        /// <summary>
        /// Fills direct child controls and controls one GroupBox level down, like Dictionary reads
        /// them.
        /// </summary>
        public virtual void InitializeTabControlFromDictionary(ref KeyValueCustomCollection dictionary)
        {
            foreach (Control c in ControlsWithGroupBoxChildren())
            { 
                if (c.Tag != null && c.Visible)
                {
                    System.Object key = null;
                    try
                    { key = DictionaryKey((string)c.Tag); }
                    catch
                    { key = null; }

                    if (key != null)
                    {
                        // Uses the same key rule as Dictionary, so values written there load back
                        // into the same controls; a key missing from the collection leaves its
                        // control unchanged.
                        System.Object val = dictionary.GetValueAtKey(key);

                        if (key != null && val != null)
                            ControlValue(c, val);
                    }

                }
            }
        }

        /// <summary>
        /// Flattens this.Controls one level: a control whose exact type is GroupBox is replaced by
        /// its direct children, with the box itself left out, and every other control is kept.
        /// GroupBox subclasses and deeper nesting are not expanded.
        /// </summary>
        private List<Control> ControlsWithGroupBoxChildren()
        {
            List<Control> list = new List<Control>();
            foreach (Control c in this.Controls)
            {
                if (typeof(GroupBox) == c.GetType())
                {
                    foreach (Control gc in ((GroupBox)c).Controls)
                        list.Add(gc);
                }
                else
                    list.Add(c);
            }
            return list;
        }

        /// <summary>
        /// Maps a visible control to the number stored in the collection; invisible controls and
        /// types other than ComboBox, NumericUpDown and CheckBox give null.
        /// </summary>
        public virtual System.Object DictionaryValue(Control c)
        {
            if (!c.Visible) return null;

            System.Type typec = c.GetType();
            // ComboBox numbering depends on the base type in the Tag. Boolean, or a box named "0",
            // stores 1 for the first item and 0 for any other; "base 0" stores the index itself;
            // anything else stores index + 1, so index 2 is stored as 3. The base type is
            // lowercased first, so "Boolean" also matches.
            if (typec == typeof(ComboBox))
            {
                //STATISTICADMR-27
                if (((ComboBox)c).Name.ToLower().CompareTo("0") == 0 || (c.Tag != null && BaseType(c.Tag.ToString()).ToLower().CompareTo("boolean") == 0))
                {
                    if (((ComboBox)c).SelectedIndex == 0)
                        return 1;
                    else
                        return 0;
                }
                //STATISTICADMR-20
                else if (c.Tag != null && BaseType(c.Tag.ToString()).ToLower().CompareTo("base 0") == 0)
                    return ((ComboBox)c).SelectedIndex;
                else
                    return ((ComboBox)c).SelectedIndex + 1; 
            }
            else if (typec == typeof(NumericUpDown))
            {
                Object val = null;
                // DecimalPlaces decides the stored type: above zero gives a double, otherwise an
                // int, with the decimal-to-int conversion dropping any fraction (2.7 becomes 2).
                if (((NumericUpDown)c).DecimalPlaces > 0)
                    val = (Double)((double)((NumericUpDown)c).Value);
                else
                    val = (int)((NumericUpDown)c).Value;
                return val;
            }
            else if (typec == typeof(CheckBox))
            {
                if (((CheckBox)c).Checked)
                    return 1;
                else
                    return 0;
            }
            return null;
        }

        /// <summary>
        /// Inverse of DictionaryValue for a visible control. The boolean combo takes index 1 for 0
        /// and index 0 for any other value; base 0 uses val as the index; otherwise val - 1 is
        /// used, so a stored 3 selects index 2. ComboBox and CheckBox values must be boxed ints for
        /// the casts to succeed, while NumericUpDown values go through their string form, so ints
        /// and doubles both load.
        /// </summary>
        protected virtual  void ControlValue(Control c, object val)
        {
            //Only add values for the Visible controls and not for the invisible controls
            if (!c.Visible) return;
            System.Type typec = c.GetType();
            if (typec == typeof(ComboBox))
            {
                //STATISTICADMR-27
                if (((ComboBox)c).Name.ToLower().CompareTo("0") == 0 || (c.Tag != null && BaseType(c.Tag.ToString()).ToLower().CompareTo("boolean") == 0))
                {
                    if ((int)val == 0)
                        ((ComboBox)c).SelectedIndex = 1;
                    else
                        ((ComboBox)c).SelectedIndex = 0;
                }
                //STATISTICADMR-20 STATISTICADMR-54
                else if (c.Tag != null && BaseType(c.Tag.ToString()).ToLower().CompareTo("base 0") == 0)
                    ((ComboBox)c).SelectedIndex = (int)val;
                else
                {
                        ((ComboBox)c).SelectedIndex = (int)val - 1;  
                }
               
            }
            else if (typec == typeof(NumericUpDown))
                ((NumericUpDown)c).Value = decimal.Parse(val.ToString());
            else if (typec == typeof(CheckBox))
            {
                // Only exactly 1 checks the box; any other int unchecks it.
                if ((int)val == 1)
                    ((CheckBox)c).Checked = true;
                else
                    ((CheckBox)c).Checked = false;
            }
        }

        /// <summary>
        /// The key is the Tag text before the first occurrence of the whole separator string, or
        /// the whole Tag when the separator is absent: "key&lt;sep&gt;x&lt;sep&gt;boolean" gives
        /// "key".
        /// </summary>
        public virtual  string DictionaryKey(string s)
        {
            int i =s.IndexOf(ApplicationResource.ID_STATISTICA_DMR_TagSeperator);
            if (i < 0)
                return s;
            else
                return s.Substring(0, i);
        }

        /// <summary>
        /// Unlike DictionaryKey, this splits on every single character of the separator and drops
        /// empty parts, then returns the third part. With fewer than three parts the fixed default
        /// string is returned, which matches neither "boolean" nor "base 0", so such combos use
        /// index + 1 numbering.
        /// </summary>
        protected virtual  string BaseType(string s)
        {
            string[] ar = s.Split(ApplicationResource.ID_STATISTICA_DMR_TagSeperator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string sreturn = "time pass string";
            if (ar != null && ar.Length > 2)
            {
                //Third element is the Base
                if (ar.GetValue(2) != null && ar.GetValue(2).ToString().Length > 0)
                    sreturn = ar.GetValue(2).ToString();
            }
            return sreturn;
        }

        /// <summary>
        /// StepsView must be non-null; the steps view fills the list with the advance tabs of this
        /// page's node.
        /// </summary>
        public virtual  void ListOfAdvanceTabObjects(ref ArrayList advanceTabs)
        {
             
            StepsView.AdvanceTabsForSteps(ref advanceTabs, Node); 
        }

        public virtual void ListOfOptionsTabObjects(ref ArrayList arTabs)
        {

            StepsView.TabsForSteps(ref arTabs, Node, (int)TabTypes.OptionsTab); 
        }

        /// <summary>
        /// Makes sure the model for this node has a collection under key, creating an empty one
        /// when it is missing, and then has every advance tab write its control values into it.
        /// This page's own controls are not written here.
        /// </summary>
        public virtual  void PrepareDictionary(object key)
        {
           
            ArrayList arlst = new ArrayList();
            ListOfAdvanceTabObjects(ref arlst);
            // get Model
            object model = ProjectProperties.get_StepModel(Node);
            if (model != null)
            {
                if (((StepModelBase)model).Dictionary(key) == null)
                    ((StepModelBase)model).Dictionary(key, new KeyValueCustomCollection());
            }
            KeyValueCustomCollection dic = ((StepModelBase)model).Dictionary(key);
            foreach (StepTabBase tab in arlst)
                tab.Dictionary(ref dic);

        }

        /// <summary>
        /// Refreshes the run, results and undo/redo buttons and the help text before the project is
        /// asked to redraw, then calls the base.
        /// </summary>
        public override void UpdateTabPage(System.EventArgs e)
        {
            EnableRunAndValidateButton();
            EnableResultsButton();
            EnableDisableUnDoReDoState();
            HelpText();
            // we want to send refresh message for all step tabs. this is important. There may be advance tabs
            // which does not overrides the UpdateTabPage ( no UI ). They don't override it because the new data
            // loaded properties affect the underlying step tab only.
            if (ProjectProperties != null)
                ProjectProperties.SendRedrawMessage();
            base.UpdateTabPage(e);
        }

        /// <summary>
        /// Enabled only when the model has at least one WebSTATISTICAJobs entry; pages whose
        /// ResultsButton is null skip this.
        /// </summary>
        protected virtual void EnableResultsButton()
        {
            if (ResultsButton != null)
                ResultsButton.Enabled = (StepModel.WebSTATISTICAJobs != null && StepModel.WebSTATISTICAJobs.Count > 0);
        }

        protected virtual void EnableDisableUnDoReDoState()
        {
            if(StepsView != null)
                StepsView.UnDoReDoButtonState();
        }           

        /// <summary>
        /// The base returns null, which makes PrepareOptionsString skip every entry; subclasses map
        /// collection keys to script names.
        /// </summary>
        internal virtual  string DictionaryKeyString(object key)
        {

            return null;
        }

        /// <summary>
        /// Builds one "name=value" line per entry whose name from DictionaryKeyString is non-empty,
        /// taking each value from the entry's ObjectWithKey wrapper. Example: two entries mapped to
        /// "A" and "B" holding 3 and 0.5 give "A=3\nB=0.5\n". A missing collection gives an empty
        /// string.
        /// </summary>
        internal virtual string PrepareOptionsString(object key)
        {
            KeyValueCustomCollection dic = StepModel.Dictionary(key);
            string datascript = "";

            if (dic == null)
                return datascript;

            foreach (System.Collections.DictionaryEntry entry in dic)
            {
                string scriptkey = DictionaryKeyString(entry.Key);
                if (scriptkey != null && scriptkey.Length > 0)
                    datascript = datascript + scriptkey + "=" + ((ObjectWithKey)entry.Value).Value.ToString() + "\n";
            }
            return datascript;
        }        

        /// <summary>
        /// Hands HelpTextID to the steps view; with the base class's null ID, the steps view
        /// receives null.
        /// </summary>
        internal virtual void HelpText()
        {
            if (StepsView != null)
                StepsView.HelpTextToDisplay = HelpTextID;
        }

        internal virtual bool IsTestUIValid()
        {
            return true;
        }

        /// <summary>
        /// The steps view's grandparent, cast to ApplicationView.
        /// </summary>
        internal ApplicationView ApplicationView
        {
            get
            {
                if (StepsView != null && StepsView.Parent.Parent != null)
                    return (ApplicationView)StepsView.Parent.Parent;
                return null;
            }
        }

        /// <summary>
        /// The Steps control is the fourth ancestor of this page; the property is null while any of
        /// those four parents is missing.
        /// </summary>
        internal Steps StepsView
        {
            get
            {
                if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null && this.Parent.Parent.Parent.Parent != null)
                    return ((Steps)this.Parent.Parent.Parent.Parent);
                return null;
            }
        }


        /// <summary>
        /// Engine object for this node, taken from ProjectProperties; null when Tag holds no
        /// ProjectProperties.
        /// </summary>
        internal StepBase Step
        {
            get
            {
                if (ProjectProperties != null)
                {
                    return (StepBase)ProjectProperties.get_StepEngine(Node);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Node object stored by InitializeProperties or ReferenceNodeTag, cast to NodeTag.
        /// </summary>
        protected NodeTag Node
        {
            get
            {
                return ((NodeTag)NodeTag);
            }
        }

        /// <summary>
        /// The steps view's current step tab, which need not be this page.
        /// </summary>
        protected virtual StepTabBase StepView
        {
            get
            {
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    return StepsView.CurrentStepTab;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Model for this node; Tag must hold ProjectProperties.
        /// </summary>
        internal virtual StepModelBase StepModel
        {
            get
            {
                return ((StepModelBase)ProjectProperties.get_StepModel(Node));
            }
        }          

        protected virtual System.Windows.Forms.Button ResultsButton
        {
            get { return null; }
        }

        internal int DivisorForTextLabelBox
        {
            get { return 8; }
        }

        /// <summary>
        /// Default keys for AddValueToDictionary, paired by index with Values; null here means no
        /// defaults.
        /// </summary>
        protected virtual string[] Keys
        {
            get
            {
                return null;
            }
        }

        protected virtual object[] Values
        {
            get
            {
                return null;
            }
        }        

        /// <summary>
        /// Read from the engine, so this node needs an engine.
        /// </summary>
        protected bool IsTargetVariableContinuous
        {
            get
            {
                return Step.IsTargetVariableContinuous;
            }
        }

        protected int Seed
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Number of cases in the training data, as reported by the project's data file access.
        /// </summary>
        protected int ValidNumberOfCases
        {
            get
            {
                return ProjectProperties.DataFileAccess.NumberOfCasesInTrainingData;
            }
        }

        /// <summary>
        /// Write-only; set it to false before InitializeProperties to keep the current location and
        /// size.
        /// </summary>
        protected bool ResizeToSetValue
        {
            set { m_ResizeToSetValue = value; }
        }

        internal virtual string HelpTextID
        {
            get
            {
                return null;
            }
        }

        internal virtual string HelpID
        {
            get
            {
                return null;
            }
        }

    }
}
