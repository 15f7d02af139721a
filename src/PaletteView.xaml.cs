using System;
using System.Collections.Generic;
using System.ComponentModel;

using AllplanWpfControls;
using WpfGuiHelpers;

namespace SpatialDimWpfDlg
{
	public partial class PaletteView : AllplanPaletteContentBase, INotifyPropertyChanged
	{
		#region Events

		public event EventHandler<SimpleIntArgs>  ApplyChangesEvent;
		public event EventHandler<SimpleBoolArgs> DialogFinishedEvent;
		public event EventHandler<EventArgsDialogData> EventWithDialogData;

		#endregion

		#region Members

		protected WpfControlInitObject wpfControlsInitObject;

		private bool bConfirmed;
		private bool bHandleEvents;
		private bool bChanged;

		private SpatialDimDialogDataManaged m_DialogData;

		private double m_dControlWidth;

		private List<SymbolDataManaged> m_Symbols;
		private List<UnitDataManaged>   m_UnitTypes;
		private List<TypeDataManaged>   m_ExtLineTypes;
		private List<TypeDataManaged>   m_DimLineTypes;
		private List<TypeDataManaged>   m_RepDimTypes;

		#endregion

		/// <summary>
		/// The default constructor
		/// </summary>
		public PaletteView()
		{
			// Builds the XAML-declared controls, so m_TabSetting exists before the tab settings
			// below are changed.
			this.InitializeComponent();

			// Attaches the Loaded and TextChanged handlers of the edit boxes and the Click handlers
			// of the surface buttons, before any Loaded event can fire.
			this.ConnectElements();

			// Bindings in the XAML resolve against this view, and property changes reach them
			// through INotifyPropertyChanged.
			this.DataContext = this;

			this.HasSearchSupport = false;
			this.IsBreadcrumbForbidden = true;

			// Switch orientation of TabControl Tabs
			this.m_TabSetting.TabStripPlacement = System.Windows.Controls.Dock.Right;

			// use Allplan styles to render TabControl and TabItems
			AllplanStyles.SetIsHoverSensitiveControl(this.m_TabSetting, false);
			AllplanStyles.SetIsTransformedTabItem(this.m_TabSetting, true);
			AllplanStyles.SetIsScrollableTabItem(this.m_TabSetting, true);

			this.bConfirmed     = false;
			// Event handling starts off, so control changes made while the dialog is being filled
			// are not treated as user edits.
			this.bHandleEvents  = false;

			// Initialize member variables
			this.m_dControlWidth = 120.0;

			// Lists start empty rather than null, so code that runs before data arrives can
			// iterate them safely.
			this.m_Symbols       = new List<SymbolDataManaged>();
			this.m_UnitTypes     = new List<UnitDataManaged>();
			this.m_ExtLineTypes  = new List<TypeDataManaged>();
			this.m_DimLineTypes  = new List<TypeDataManaged>();
			this.m_RepDimTypes   = new List<TypeDataManaged>();

			// Add handler for UserControl loaded
			this.Loaded += OnLoaded;
		}
	}
}
