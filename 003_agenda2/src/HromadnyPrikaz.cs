/*
 * Holds state only, with no methods: text settings, a brush and colour, fixed tag strings, two
 * integers and references to data-entry controls. All fields but frm are public, so other code
 * assigns and reads them directly.
 */
using System.Drawing;

using System.Web.Services;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;
namespace agenda2
{
	public partial class HromadnyPrikaz
	{
		private frmHromadne frm;
		public string name;
		public string title;
		public string vykonaj;
		public string tabulka;
		public string stlpec;
		public string otazka;
		public string dataLabel;

		public System.Drawing.Brush m_brush;
		public System.Drawing.Color m_backColor;
		/// <summary>
		/// Constants can be read through the class name, with no instance needed.
		/// </summary>
		public const string tagPoukazy="poukazy";
		public const string tagTrieda="trieda"; 
		public const string tagStudent="student"; 
		public const string tagMaturita="maturita";
		public const string tagVysvedcenie="vysvedcenie";
		public const string tagUniversal="universal";
		public const string tagWWWIC="wwwic";

		
		/// <summary>
		/// Both integers stay zero until assigned.
		/// </summary>
		public int verziaAgendy=0;
		public int deprecatedYearID = 0;
		public HromadnyPrikazType usingType;
		public HromadnyPrikazType usingExtraType;
		public string dataDefColumnFormat;
		public MultiColumnCombo comboData;
		public MultiColumnCombo comboExtraData;
		/// <summary>
		/// Data and extra data each have two combo fields of different control types.
		/// </summary>
		public ComboBox comboData2;
		public ComboBox comboExtraData2;
		
		public CalendarCombo dateCombo;
		public ListView listViewData;
		public TextBox txtExtraData;
		public CheckBox checkBoxData;
		public Button buttonData;
		public bool comboFilled = false;
		public Control control1;
		public Control control2;

        /// <summary>
        /// Starts null, so readers must handle null before it is assigned.
        /// </summary>
        public string m_tag = null;
	}
}
