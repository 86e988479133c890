// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the shared
// enumerations, with the values the designer code names.
namespace Infragistics.Win
{
    public enum GradientStyle { None, DarkerToLighter, Vertical, Horizontal }

    public enum DropDownStyle { DropDown, DropDownList }

    public enum UIElementBorderStyle { Default, Solid, Dotted }

    public enum DefaultableBoolean { Default, True, False }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }

    public enum GradientAlignment { Default, Element }

    public enum TextTrimming { Default, EllipsisCharacter }

    public enum HeaderStyle { Default, WindowsXPCommand }

    public enum ToolTipDisplayStyle { Default, BalloonTip }
}

namespace Infragistics.Win.Layout
{
    public enum GridBagLayoutAllowMoving { Default, WithinGroup }
}
