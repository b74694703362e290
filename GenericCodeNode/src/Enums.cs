/*
 * Declares two enums whose members each carry a Description attribute with display text:
 * PDAllowTypes lists the kinds of value a property definition can hold, and VariableTypes lists
 * the classes of variable offered for selection.
 */
namespace GenericCodeNode
{
  using System;
  using System.ComponentModel;

  public enum PDAllowTypes
  {
    [Description("String")]
    StringType,
    [Description("Long text")]
    LongTextType,
    [Description("Integer")]
    IntegerType,
    [Description("Floating point")]
    FloatType,
    [Description("Boolean")]
    BooleanType,
    [Description("Enum")]
    EnumType,
    [Description("Variable selection")]
    VariableSelectionType,
    [Description("Password")]
    PasswordType
  }

  public enum VariableTypes
  {
    [Description("All Variables")]
    AllTypes,
    [Description("Categorical Variables")]
    CategoricalOnly,
    [Description("Continuous Variables")]
    ContinuousOnly
  }

} //namespace GenericCodeNode
