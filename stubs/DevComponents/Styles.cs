// Stand-in for the vendor's control library (DotNetBar family): styles, colours and enums.
// Own code written from agenda2's callers; no vendor source recalled. Most style values are only stored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Windows7, Office2010, Metro, StyleManagerControlled }
	public enum eStyle { Office2007Blue, Office2007Silver, Office2007Black, Office2007VistaGlass, Office2007WhiteGlass, Office2010Blue, Office2010Silver, Metro }
	public enum eCornerType { Inherit, Square, Rounded, Diagonal }
	public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched }
	public enum eBorderType { None, SingleLine, DoubleLine, Raised, Sunken, Etched, Bump, RaisedInner }
	[Flags]
	public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
	public enum eStyleTextAlignment { Near, Center, Far }
	public enum eButtonTextAlignment { Center, Left, Right }
	public enum eImagePosition { Left, Right, Top, Bottom }
	public enum eOrientation { Horizontal, Vertical }
	public enum eVerticalItemsAlignment { Top, Middle, Bottom }
	public enum eCheckBoxStyle { CheckBox, RadioButton }
	public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
	public enum eSplitterStyle { Office2003, Office2007, Mozilla }
	public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineWithNavigationBox, MultilineNoNavigationBox }
	public enum eTabStripAlignment { Top, Bottom, Left, Right }
	public enum eSuperTabStyle { Office2007, Office2010BackstageBlue, OneNote2007, VisualStudio2008Dock, VisualStudio2008Document, WinMediaPlayer12 }
	public enum eTooltipColor { Default, Blue, Yellow, Green, Red, Magenta, BlackBackground, Gray, Office2007, System }
	public enum eProgressBarItemColor { Normal, Error, Paused }
	public enum eButtonColor { Office2007WithBackground, Orange, OrangeWithBackground, Blue, BlueWithBackground, BlueOrb, Magenta, MagentaWithBackground, Flat, Office }
	public enum eColorSchemePart
	{
		None, BarBackground, BarBackground2, BarDockedBorder, BarDockedText, ItemBorder, ItemPressedBackground,
		ItemPressedBackground2, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
	}

	/// <summary>Klávesové skratky: hodnota je priamo kombinácia System.Windows.Forms.Keys.</summary>
	public enum eShortcut
	{
		None = 0,
		F1 = Keys.F1, F2 = Keys.F2, F5 = Keys.F5, F6 = Keys.F6, F7 = Keys.F7, F8 = Keys.F8, F9 = Keys.F9,
		AltDown = Keys.Alt | Keys.Down, AltF4 = Keys.Alt | Keys.F4,
		CtrlD = Keys.Control | Keys.D, CtrlE = Keys.Control | Keys.E, CtrlH = Keys.Control | Keys.H,
		CtrlI = Keys.Control | Keys.I, CtrlK = Keys.Control | Keys.K, CtrlN = Keys.Control | Keys.N,
		CtrlO = Keys.Control | Keys.O, CtrlP = Keys.Control | Keys.P, CtrlT = Keys.Control | Keys.T,
		CtrlU = Keys.Control | Keys.U,
		CtrlShiftF6 = Keys.Control | Keys.Shift | Keys.F6, CtrlShiftF9 = Keys.Control | Keys.Shift | Keys.F9,
		CtrlShiftF12 = Keys.Control | Keys.Shift | Keys.F12,
		CtrlShiftG = Keys.Control | Keys.Shift | Keys.G, CtrlShiftK = Keys.Control | Keys.Shift | Keys.K,
		CtrlShiftL = Keys.Control | Keys.Shift | Keys.L, CtrlShiftM = Keys.Control | Keys.Shift | Keys.M,
		CtrlShiftQ = Keys.Control | Keys.Shift | Keys.Q, CtrlShiftS = Keys.Control | Keys.Shift | Keys.S,
		CtrlShiftV = Keys.Control | Keys.Shift | Keys.V, CtrlShiftW = Keys.Control | Keys.Shift | Keys.W,
		CtrlShiftY = Keys.Control | Keys.Shift | Keys.Y,
	}

	/// <summary>Farba s voliteľnou časťou farebnej schémy.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ColorEx
	{
		private Color m_color = Color.Empty;
		internal ItemStyle Owner;
		public Color Color { get { return m_color; } set { m_color = value; Owner?.OnChanged(); } }
		public eColorSchemePart ColorSchemePart { get; set; }
		public int Alpha { get; set; } = 255;
	}

	/// <summary>Štýl panelov (PanelEx, ExpandablePanel, TabControlPanel); zmena farby či okraja prekreslí panel.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ItemStyle
	{
		private eBorderType m_border;

		public ItemStyle()
		{
			BackColor1.Owner = BackColor2.Owner = ForeColor.Owner = BorderColor.Owner = this;
		}

		internal event EventHandler Changed;
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public ColorEx BackColor1 { get; } = new ColorEx();
		public ColorEx BackColor2 { get; } = new ColorEx();
		public ColorEx ForeColor { get; } = new ColorEx();
		public ColorEx BorderColor { get; } = new ColorEx();
		public eBorderType Border { get { return m_border; } set { m_border = value; OnChanged(); } }
		public eBorderSide BorderSide { get; set; } = eBorderSide.All;
		public StringAlignment Alignment { get; set; }
		public StringAlignment LineAlignment { get; set; } = StringAlignment.Center;
		public int GradientAngle { get; set; }
		public bool WordWrap { get; set; }
		public int CornerDiameter { get; set; }
		public eCornerType CornerType { get; set; }
	}

	/// <summary>Štýl prvkov (pozadia, orámovania, uzly stromu); hodnoty sa uchovávajú.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ElementStyle : Component
	{
		public ElementStyle() { }
		public ElementStyle(Color backColor) { BackColor = backColor; }
		public string Name { get; set; }
		public string Class { get; set; } = "";
		public string Description { get; set; }
		public eCornerType CornerType { get; set; }
		public int CornerDiameter { get; set; }
		public Color BackColor { get; set; } = Color.Empty;
		public Color BackColor2 { get; set; } = Color.Empty;
		public int BackColorGradientAngle { get; set; }
		public eColorSchemePart BackColorSchemePart { get; set; }
		public eColorSchemePart BackColor2SchemePart { get; set; }
		public Color TextColor { get; set; } = Color.Empty;
		public eColorSchemePart TextColorSchemePart { get; set; }
		public eColorSchemePart TextShadowColorSchemePart { get; set; }
		public Color BorderColor { get; set; } = Color.Empty;
		public eColorSchemePart BorderColorSchemePart { get; set; }
		public eColorSchemePart BorderTopColorSchemePart { get; set; }
		public eStyleBorderType Border { get; set; }
		public eStyleBorderType BorderTop { get; set; }
		public eStyleBorderType BorderBottom { get; set; }
		public eStyleBorderType BorderLeft { get; set; }
		public eStyleBorderType BorderRight { get; set; }
		public int BorderTopWidth { get; set; }
		public int BorderBottomWidth { get; set; }
		public int BorderLeftWidth { get; set; }
		public int BorderRightWidth { get; set; }
		public int PaddingTop { get; set; }
		public int PaddingBottom { get; set; }
		public int PaddingLeft { get; set; }
		public int PaddingRight { get; set; }
		public eStyleTextAlignment TextAlignment { get; set; }
		public eStyleTextAlignment TextLineAlignment { get; set; }
		public bool WordWrap { get; set; }
		public Font Font { get; set; }
	}

	/// <summary>Správca vzhľadu; uchováva zvolený štýl.</summary>
	public class StyleManager : Component
	{
		public StyleManager() { }
		public StyleManager(IContainer container) { container?.Add(this); }
		/// <summary>
		/// ManagerStyle, MetroColorParameters and the static Style are only stored in this stub,
		/// whereas in DotNetBar setting them restyles the controls that follow the style manager.
		/// </summary>
		public eStyle ManagerStyle { get; set; }
		public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
		public static eStyle Style { get; set; }
	}
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
	public struct MetroColorGeneratorParameters
	{
		public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
		public Color CanvasColor;
		public Color BaseColor;
	}
}

namespace DevComponents.DotNetBar.Rendering
{
	/// <summary>Farby pásu záložiek; uchovávajú sa.</summary>
	public class SuperTabColorTable
	{
		public Color SelectionMarker { get; set; } = Color.Empty;
		public Color Background { get; set; } = Color.Empty;
	}
}
