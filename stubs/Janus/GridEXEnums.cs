// Stand-in for the Janus GridEX grid control: enumerations used by the program.
namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, True, False }
	public enum TriState { Empty, True, False }
	public enum ButtonAppearance { Default, Regular, Standard, System, Flat }
	public enum SortOrder { None, Ascending, Descending }
	public enum LogicalOperator { And, Or }
	public enum RowType { Record, GroupHeader, GroupFooter, TotalRow, NewRecord, FilterRow }
	public enum ConditionOperator { Equal, NotEqual, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo, Between, NotBetween, BeginsWith, EndsWith, Contains, NotContains, IsNull, NotIsNull, IsEmpty, NotIsEmpty, In, NotIn }
	public enum ImageVerticalAlignment { Default, Near, Top, Center, Far, Bottom }
	public enum ImageHorizontalAlignment { Default, Near, Center, Far }
	public enum EditType { Default, NoEdit, TextBox, CheckBox, Combo, DropDownList, MultiColumnCombo, MultiColumnDropDownList, CalendarCombo, CalendarDropDown, NumericEdit, Spin }
	public enum ComboStyle { Combo, DropDownList }
	public enum SelectionMode { SingleSelection, MultipleSelection, MultipleSelectionSameTable, None, SingleCell }
	public enum AggregateFunction { None, Count, Sum, Average, Min, Max, ValueCount, StdDeviation }
	public enum GroupMode { Default, Collapsed, Expanded, Collapsable, Collapsible, Flat }
	public enum CellLayoutMode { UseColumns, UseColumnSets }
	public enum CellSelectionMode { Default, SingleCell, EntireRow, CurrentCellOnly, CellSelect }
	public enum TextAlignment { Empty, Near, Center, Far }
	public enum ColumnType { Text, CheckBox, Image, ImageAndText, Link }
	public enum CellToolTip { Default, None, Inherit, Manual, Excerpt, CellValue, ColumnHeader, ShowCellsToolTip, ShowToolTipOnElipsisOnlyCells, SupportText, Text, TruncatedText, UseCellToolTipText }
	public enum ColumnBoundMode { Bound, Unbound, UnBound }
	public enum BorderStyle { None, NoBorders, FixedSingle, Fixed3D, Flat, RaisedBevel, SunkenBevel }
	public enum ThemedArea { None, Header, TopHeaderPanel, BottomHeaderPanel, GroupByBoxPanel, ScrollBars, EditControls, ControlBorder, Border, TreeGliphs, Buttons, All }
	public enum NewRowPosition { TopRow, BottomRow }
	public enum GroupTotals { Default, Never, Always, ExpandedGroup, GroupAndFilter }
	public enum GroupInterval { Default, None, Text, Value, Alphabetical, Date, Month, Year }
	public enum FilterMode { None, Automatic, Manual }
	public enum ColumnCompareTarget { Value, DisplayText, Text }
	public enum AlphaMode { None, UseAlpha, UseAlphaLevel, Gradient }
	public enum ColumnAutoSizeMode { Default, AllCells, DisplayedCells, ColumnHeader, SortAndFillForAll }
	public enum ColumnSetNavigation { Default, NextRow, NextColumn }
	public enum HideSelection { Default, Highlight, HighlightInactive, WithoutInactiveEmphasis }
	public enum ButtonStyle { NoButton, ButtonCell, Ellipsis, ComboButton }
	public enum ButtonDisplayMode { Default, Always, OnCurrentRow, OnEdit }
	public enum ColumnHeaders { Default, True, False }
	public enum GridLines { Default, None, Horizontal, Vertical, Both }
	public enum GridLineStyle { Solid, Dash, Dot }
	public enum CheckBoxStyle { Default, Standard, Flat }
	public enum ColumnCaptionAlignment { Near, Center, Far }
	public enum GridEXBuiltInText { CalendarNoneButton, CalendarTodayButton, GroupByBoxInfo, GroupByBoxInformation, FieldChooserText, FilterRowInfoText, RecordNavigatorText, GroupEmptyValue }
	public enum BackgroundGradientMode { None, Horizontal, Vertical, HorizontalMirror, VerticalMirror, Upward, Downward, ForwardDiagonal, BackwardDiagonal }
	public enum Appearance { Default, Flat, Raised, Sunken, Gradient }
	public enum FocusStyle { None, Solid, Dotted }
	public enum Trimming { None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum HierarchicalMode { Default, SelfReferencing }
	public enum ColumnOwnerDrawnMode { None, Cells, Header, CellsAndHeader }
}
