// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the shared
// enumerations, with the values the designer code names.
namespace Infragistics.Win
{
    public enum GradientStyle { None, DarkerToLighter }

    public enum DropDownStyle { DropDown, DropDownList }

    public enum UIElementBorderStyle { Default, Solid }

    public enum DefaultableBoolean { Default, True, False }
}
