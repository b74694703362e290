/*
 * Wraps a single WPF control together with the EditDataMinerNode that holds it, for a property
 * sheet selector. PropertyForControl describes the wrapped check box, radio button, text box or
 * numericUpDownControl as a ViewModel.ControlData: its Uid, its shown text, its value type, its
 * control type name and the source property its main binding resolves to. Selection is stored on
 * the control itself. Toggle places a SelectedAdorner on the control's adorner layer and keeps it
 * in the control's Tag, and CurrentState reports a selection by checking whether Tag holds an
 * Adorner. Every member swallows exceptions and returns null or does nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using AlreRen.DataMinerNodes.View.Support.Controls.PropertySheetSelector;
using AlreRen.WpfControlLibrary;

namespace AlreRen.DataMinerNodes.View.Support.Controls
{
    public class ControlWrapperForProperty
    {
        /// <summary>
        /// Settable through Control, so a wrapper made with only the container can have its control
        /// assigned later.
        /// </summary>
        private DependencyObject m_DependencyObject;
        private EditDataMinerNode m_EditDataMinerNode;

        public DependencyObject Control 
        {
            get
            {
                return m_DependencyObject;
            }
            set
            {
                m_DependencyObject = value;
            }
        }

        public EditDataMinerNode Container
        {
            get
            {
                return m_EditDataMinerNode;
            }
        }

        public ControlWrapperForProperty(EditDataMinerNode edm)
        {

            m_EditDataMinerNode = edm;
        }
        
        public ControlWrapperForProperty(EditDataMinerNode edmn,DependencyObject dobj)                           
        {
            m_DependencyObject = dobj;
            m_EditDataMinerNode = edmn;
        }

        /// <summary>
        /// Checks the control's type in order. A CheckBox with null Content drops through the
        /// remaining checks and yields null.
        /// </summary>
        public ViewModel.ControlData PropertyForControl
        {
            get 
            {
                try 
                {
                    if (this.Control is CheckBox)
                    {
                        CheckBox temp = this.Control as CheckBox;
                        if (temp.Content != null)
                        {
                            string strContent = null;
                            // A TextBlock's Text is used directly, and any other content falls
                            // back to its ToString text.
                            if (temp.Content is TextBlock)
                                strContent = (temp.Content as TextBlock).Text;
                            else
                                strContent = temp.Content.ToString();

                            // ResolvedSourcePropertyName names the view-model property behind
                            // IsChecked, which ties the control to its data.
                            BindingExpression be = temp.GetBindingExpression(ToggleButton.IsCheckedProperty);
                            return new ViewModel.ControlData(temp.Uid, strContent, typeof(bool),typeof(CheckBox).ToString(),be.ResolvedSourcePropertyName);
                        }
                    }
                    if (this.Control is RadioButton)
                    {
                        RadioButton temp = this.Control as RadioButton;
                        // The radio button's binding expression is read before the Content check,
                        // but it is used only when Content is non-null.
                        BindingExpression be = temp.GetBindingExpression(ToggleButton.IsCheckedProperty);
                        if (temp.Content != null)
                        {
                            string strContent = null;
                            if (temp.Content is TextBlock)
                                strContent = (temp.Content as TextBlock).Text;
                            else
                                strContent = temp.Content.ToString();
                            return new ViewModel.ControlData(temp.Uid, strContent, typeof(bool),typeof(RadioButton).ToString(),be.ResolvedSourcePropertyName);
                        }
                    }
                    if (this.Control is TextBox)
                    {
                        TextBox temp = this.Control as TextBox;
                        BindingExpression be = temp.GetBindingExpression(TextBox.TextProperty);
                        // For a text box, the current Text is the shown text and the value type is
                        // fixed to String.
                        return new ViewModel.ControlData(temp.Uid, temp.Text, typeof(System.String),typeof(TextBox).ToString(),be.ResolvedSourcePropertyName);
                    }
                    if (this.Control is numericUpDownControl)
                    {
                        numericUpDownControl temp = this.Control as numericUpDownControl;
                        BindingExpression be = temp.GetBindingExpression(numericUpDownControl.NumericUpdownValueProperty);
                        // The value type is the runtime type of the current NumericUpdownValue,
                        // not a declared type, and TextBlockText is used as the shown text.
                        return new ViewModel.ControlData(temp.Uid, temp.TextBlockText, temp.NumericUpdownValue.GetType(),typeof(numericUpDownControl).ToString(),be.ResolvedSourcePropertyName);
                    }
                }
                catch (Exception)
                {
                    //Does nothing at all
                }
                // Reached for any other control type, for a check box or radio button without
                // content, and after any exception was swallowed above.
                return null;
            }

        }

        /// <summary>
        /// Returns true when the control's Tag holds an Adorner, which is how Toggle marks a
        /// selection. It returns false when Tag is empty or holds something else. It returns null
        /// when the wrapped object is not a Control.
        /// </summary>
        public bool? CurrentState
        {
            get
            {
                try 
                {
                    if (this.Control is Control)
                    {
                        return (this.Control as Control).Tag != null && (this.Control as Control).Tag is Adorner;
                    }
                }
                catch (Exception)
                {
                    //Do nothing at all
                }
                return default(bool?);//if there is no answer
            }
        }

        /// <summary>
        /// bCurrState is read as the current selection: true removes the adorner stored in Tag and
        /// clears Tag, and false adds a new SelectedAdorner and stores it in Tag. Passing
        /// CurrentState flips the selection.
        /// </summary>
        public void Toggle(bool bCurrState)
        {
            try
            {
                // Only a Control carries the Tag used for bookkeeping, so other dependency objects
                // are ignored.
                if (this.Control is Visual && this.Control is Control)
                {
                    // GetAdornerLayer looks for an adorner layer above the control in the visual
                    // tree. If none is found, the calls below throw and the catch leaves the
                    // control unchanged.
                    AdornerLayer al = AdornerLayer.GetAdornerLayer(this.Control as Visual);
                    if (bCurrState)
                    {
                        // Removes the exact adorner instance added earlier, which is why Toggle
                        // kept it in Tag.
                        al.Remove((this.Control as Control).Tag as Adorner);
                        (this.Control as Control).Tag = null;
                    }
                    else
                    {
                        SelectedAdorner sa = new SelectedAdorner(this.Control as UIElement);
                        al.Add(sa);
                        (this.Control as Control).Tag = sa;

                    }

                }

            }
            catch (Exception)
            {
                // Do nothing at all,
            }
        }

    }
}
