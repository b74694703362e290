/*
 * Provides a property grid editor for nested AmorphicObject properties that carry a
 * propAllChildrenVisible field. ResolveEditor accepts such an item, binds the SelectAll dependency
 * property to that field and keeps the item. Later, the root check box's Checked and Unchecked
 * handlers use the kept item to set visibility on its children and its parents through
 * DialogSupport. A static flag shared by all instances keeps one change from starting further
 * changes.
 */
using PropertyGridHelper;
using AlreRen.STATISTICA.Solution.Resources.WorkspacePub;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace WorkspacePub
    {
    /// <summary>
    /// Interaction logic for WorkspaceMaskExpandableObjectEditor.xaml
    /// </summary>
    public partial class WorkspaceMaskExpandableObjectEditor : UserControl, ITypeEditor
        {
        /// <summary>
        /// Static, so every editor instance shares it. While one handler is applying a visibility
        /// change, a Checked or Unchecked handler entered on any instance returns at once.
        /// </summary>
        static private bool ms_InCheckStateChange = false;
        /// <summary>
        /// Holds the item from the last ResolveEditor call that succeeded. It is null when the last
        /// item did not qualify, and then both check box handlers change nothing.
        /// </summary>
        PropertyItem m_piObj;
        bool m_InResolveEditor;

        /// <summary>
        /// Defaults to null and binds two-way unless a binding sets another mode.
        /// </summary>
        static public readonly DependencyProperty SelectAllProperty =
            DependencyProperty.Register("SelectAll",
                                         typeof(Nullable<Boolean>),
                                         typeof(WorkspaceMaskExpandableObjectEditor),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public WorkspaceMaskExpandableObjectEditor()
            {
            InitializeComponent();
            }

        public Nullable<bool> SelectAll
            {
            get { return (Nullable<bool>)GetValue(SelectAllProperty); }
            set { SetValue(SelectAllProperty, value); }
            }

        /// <summary>
        /// A read-only item gets a one-way binding, so the editor never writes back to it. Any
        /// other kind of item makes this return null and clears m_piObj.
        /// </summary>
        public FrameworkElement ResolveEditor(PropertyItem pItem)
            {
            bool bResult = false;

            var prop = pItem.PropertyDescriptor as DynamicPropertyDescriptor;
            if (prop != null && prop.PropertyType == typeof(AmorphicObject))
                {
                var am = (pItem as CustomPropertyItem).Value as AmorphicObject;
                if (am != null && am.HasField("propAllChildrenVisible") == true)
                    {
                    Binding binding = new Binding("Value.propAllChildrenVisible");
                    binding.Source = pItem;
                    binding.Mode = pItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay;
                    BindingOperations.SetBinding(this, WorkspaceMaskExpandableObjectEditor.SelectAllProperty, binding);
                    bResult = true;
                    }
                }

            if (bResult == true)
                {
                m_piObj = pItem;
                }
            else
                {
                m_piObj = null;
                }

            return bResult ? this : null;
            }

        private void editorRootCheckBox_Checked(object sender, RoutedEventArgs e)
            {
            if (this.m_InResolveEditor)
                return;

            if (ms_InCheckStateChange == true)
                return;

            // Set before changing visibility and cleared afterwards, so any handlers raised by the
            // changes below return early.
            ms_InCheckStateChange = true;

            if (this.m_piObj != null)
                {
                // Sets every child to visible first, then sets visibility up through the item's
                // parents.
                DialogSupport.SetVisibilityForAllChildren(this.m_piObj.Value as AmorphicObject, true);
                DialogSupport.SetVisibilityForParents(m_piObj, true);
                }

            ms_InCheckStateChange = false;
            }

        private void editorRootCheckBox_Unchecked(object sender, RoutedEventArgs e)
            {
            if (this.m_InResolveEditor)
                return;

            if (ms_InCheckStateChange == true)
                return;

            ms_InCheckStateChange = true;

            if (this.m_piObj != null)
                {
                // Uses the same order as the Checked handler, children before parents, but with
                // false.
                DialogSupport.SetVisibilityForAllChildren(this.m_piObj.Value as AmorphicObject, false);
                DialogSupport.SetVisibilityForParents(m_piObj, false);
                }

            ms_InCheckStateChange = false;
            }
        }
    }
