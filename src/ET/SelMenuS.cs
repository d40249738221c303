/*
 * A Windows Forms dialog for moving elements of one or more clsETEleTab tables from an "available"
 * pane to a "selected" pane. The available side is a list box, a checkbox list view or a tree
 * view, the tree optionally paired with a side list view (lvAvlwTv); Selat.IHierOn, ILVAvail and
 * ISepNodesLeaves pick which one. The selection itself lives in Selat (Nse, the Ise array reached
 * through this form's indexer, and the IseF flags). AddSelection, AddSelections and Selat.RemSel
 * keep that state and the visible selected control in step. On load the form makes one tab per
 * table and picks the current Selat, then runs InitTab, LoadAvl and LoadSel; a tab click repeats
 * this for another table. Buttons, double-clicks, check boxes and drag-and-drop all lead to
 * SelButton or SelAllButton, and integer and bool flags keep the handlers from reacting to the
 * form's own changes.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ET
{
	internal class SelMenuS : Form
	{
		private const short LB_SETHORIZONTALEXTENT = 404;
		private const short NUL = 0;
		public clsETEleTabs SelAts; //this variable holds the collection of clsETEleTab object sent to the form
		public clsETEleTab Selat; //this holds the current clsETEleTab object
		private IContainer components;

		public ToolTip ToolTip1;

		[AccessedThroughProperty("lbSel")]
		private ListBox _lbSel;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("frmSel")]
		private Panel _frmSel;

		[AccessedThroughProperty("Splt")]
		private Panel _Splt;

		[AccessedThroughProperty("tvAvl")]
		private TreeView _tvAvl;

		[AccessedThroughProperty("lbAvl")]
		private ListBox _lbAvl;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		[AccessedThroughProperty("Label5")]
		private Label _Label5;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("frmAvl")]
		private Panel _frmAvl;

		[AccessedThroughProperty("cmdPrint")]
		private Button _cmdPrint;

		[AccessedThroughProperty("cmdSel")]
		private Button _cmdSel;

		[AccessedThroughProperty("cmdDspAll")]
		private Button _cmdDspAll;

		[AccessedThroughProperty("cmdSrch")]
		private Button _cmdSrch;

		[AccessedThroughProperty("cmdCur")]
		private Button _cmdCur;

		[AccessedThroughProperty("cmdSelAll")]
		private Button _cmdSelAll;

		[AccessedThroughProperty("cmdOrgiz")]
		private Button _cmdOrgiz;

		[AccessedThroughProperty("chkHier")]
		private CheckBox _chkHier;

		[AccessedThroughProperty("frmMid")]
		private Panel _frmMid;

		[AccessedThroughProperty("ImageList1")]
		private ImageList _ImageList1;

		[AccessedThroughProperty("SearchMenu")]
		private ContextMenu _SearchMenu;

		[AccessedThroughProperty("SearchByName")]
		private MenuItem _SearchByName;

		[AccessedThroughProperty("SearchByAtt")]
		private MenuItem _SearchByAtt;

		[AccessedThroughProperty("lvAvl")]
		private ListView _lvAvl;

		[AccessedThroughProperty("lvAvlwTv")]
		private ListView _lvAvlwTv;

		[AccessedThroughProperty("lvSel")]
		private ListView _lvSel;

		[AccessedThroughProperty("btnOK")]
		private Button _btnOK;

		[AccessedThroughProperty("btnHelp")]
		private Button _btnHelp;

		[AccessedThroughProperty("btnCancel")]
		private Button _btnCancel;

		[AccessedThroughProperty("frmMain")]
		private GroupBox _frmMain;

		[AccessedThroughProperty("TabStrip1")]
		private TabControl _TabStrip1;

		[AccessedThroughProperty("ProgressBar1")]
		private ProgressBar _ProgressBar1;

		[AccessedThroughProperty("btnExcel")]
		private Button _btnExcel;

		[AccessedThroughProperty("HP")]
		private HelpProvider _HP;
		[AccessedThroughProperty("btnMDAccess")]
		private Button _btnMDAccess;
		public Collection PNodes; //This collection holds the node data for hierarchical treeview
		/// <summary>
		/// Next free key for non-leaf rows of lvAvlwTv. LoadAvl resets it to NElmt + 1, so the
		/// "ID"+key tags it yields never equal an element number.
		/// </summary>
		public int LVwTVNode_Key;
		public Collection LVPnodes; //This collection holds the nodes and leaves for LVwTV

		/// <summary>
		/// SelButton and SelAllButton remove selections when this is 1 and add when it is 0. The
		/// Enter handlers of the available panes set it to 0, and lbSel_Enter and SetRemove set it
		/// to 1.
		/// </summary>
		private int ISelMode; //Whether the available is showing the avails or selects.  1  selects
		private int IMouseDown; //whether the mouse is down or not, used for dragdrop operations
		private float XMousePos; //position of beginning x for move drag calcs
		/// <summary>
		/// Each is set to 1 when a drag starts from the available side (IDragAvl) or the selected
		/// side (IDragSel). Drop handlers read them to tell the direction of the drag, and mouse-up
		/// or drop sets them back to 0.
		/// </summary>
		private int IDragAvl, IDragSel; //bools to determine if dragdrop options are free to go
		/// <summary>
		/// LoadAvl sets this to 1 while it writes chkHier.CheckState, so chkHier_CheckStateChanged
		/// does not treat that change as a user toggle.
		/// </summary>
		private int InCode;
		/// <summary>
		/// Set to 0 during Load and while a modal child dialog is open. Resize_Redraw only runs
		/// when this is 1 and SetHorzScl returns when it is 0.
		/// </summary>
		private int IActive;
		/// <summary>
		/// Pixel width of the widest available title, measured in LoadAvl; SetHorzScl uses it as
		/// the list boxes' HorizontalExtent.
		/// </summary>
		private int MaxTitWid; //to suppress everything but a vertical scrollbar on the lb types
		/// <summary>
		/// Counter for tree node tags that are not element leaves. It starts at NElmt + 1 for the
		/// root, so "ID"+key never matches a leaf's "ID"+element tag. For example, with NElmt 500
		/// the root is "ID501" and the next group node is "ID502".
		/// </summary>
		private int TVNode_Key; // To keep track of which keys are available
		/// <summary>
		/// Node last handed to SetLastNode. When the leaves show in a separate pane, it is
		/// collapsed once another node is picked; ClearTree sets it to null.
		/// </summary>
		private TreeNode NodeLast;
		private ListViewItem lItem; //temp holder for listviewitems
		private int ILVHeading; //1 if a listview heading need to be put into the LV
		private int IFrm2Drag; //whather the midpanel is being dragged or not
		private int IFrm2Set; //whether the mid panel has been set by dragging
		private int ISplt2Drag; //whether the part panel is being dragged or not
		private int ISplt2Set; //whether the split panel has been set by dragging
		/// <summary>
		/// Loop counter kept as a field; CreateLVItemforIEle uses it to walk the display
		/// attributes.
		/// </summary>
		private int J; //used for some listview filling
		public bool bLoaded; // Has form been loaded
		/// <summary>
		/// When false, the check handlers return at once. Code sets it false around its own Checked
		/// changes and item adds, so those changes are not taken as user clicks.
		/// </summary>
		public bool bAddCheckHandle; //should the check handler be added
		/// <summary>
		/// 1 while SelectNode holds BeginUpdate on the selected control. AddSelections and
		/// SelAllButton then skip their own BeginUpdate/EndUpdate pair.
		/// </summary>
		public int IBeginUpdate;
		/// <summary>
		/// Set on mouse-down when the click count is 2, so the ItemChecked event that a
		/// double-click raises does not start a second selection.
		/// </summary>
		private bool bLVSel_DoubleClick;
		/// <summary>
		/// ItemCheck sets this and ItemChecked clears it after acting, so SelButton runs only once
		/// the new check state is in place.
		/// </summary>
		private bool bLVSel_ItemCheck;
		private int lvAvlwTv_Item_Index;
		private bool blvAvlwTv_ItemCheck;
		private bool blvAvlwTv_DoubleClick;

		/// <summary>
		/// Form events are hooked here; control events are hooked by the property setters below
		/// when InitializeComponent assigns each control.
		/// </summary>
		public SelMenuS()
		{
			Activated += SelMenuS_Activated;
			Load += SelMenuS_Load;
			Closing += SelMenuS_Closing;
			Resize += SelMenuS_Resize;

			PNodes = new Collection();
			LVPnodes = new Collection();
			bLoaded = false;
			bAddCheckHandle = true;
			IBeginUpdate = 0;
			bLVSel_DoubleClick = false;
			bLVSel_ItemCheck = false;
			blvAvlwTv_ItemCheck = false;
			blvAvlwTv_DoubleClick = false;

			InitializeComponent();
		}


		protected override void Dispose(bool Disposing)
		{
			if (Disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Like every event-bearing control property here, the setter detaches this form's handlers
		/// from the old control and attaches them to the new one. Assigning a control therefore
		/// rewires its events, and assigning null leaves it unhooked.
		/// </summary>
		public virtual ListBox lbSel
		{
			get
			{
				return _lbSel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lbSel_DoubleClick;
				DragEventHandler obj2 = lbSel_DragDrop;
				EventHandler obj3 = lbSel_Enter;
				MouseEventHandler obj4 = lbSel_MouseMove;
				MouseEventHandler obj5 = lbSel_MouseUp;
				MouseEventHandler obj6 = lbSel_MouseDown;
				DragEventHandler obj7 = lbSel_DragEnter;
				ListBox listBox = _lbSel;
				if (listBox != null)
				{
					listBox.DoubleClick -= obj;
					listBox.DragDrop -= obj2;
					listBox.Enter -= obj3;
					listBox.MouseMove -= obj4;
					listBox.MouseUp -= obj5;
					listBox.MouseDown -= obj6;
					listBox.DragEnter -= obj7;
				}
				_lbSel = value;
				listBox = _lbSel;
				if (listBox != null)
				{
					listBox.DoubleClick += obj;
					listBox.DragDrop += obj2;
					listBox.Enter += obj3;
					listBox.MouseMove += obj4;
					listBox.MouseUp += obj5;
					listBox.MouseDown += obj6;
					listBox.DragEnter += obj7;
				}
			}
		}

		public virtual Label Label2
		{
			get
			{
				return _Label2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		public virtual Panel frmSel
		{
			get
			{
				return _frmSel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_frmSel = value;
			}
		}

		/// <summary>
		/// The splitter only starts a drag; the drop handlers of tvAvl and lvAvlwTv move it.
		/// </summary>
		public virtual Panel Splt
		{
			get
			{
				return _Splt;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler obj = Splt_MouseDown;
				MouseEventHandler obj2 = Splt_MouseUp;
				Panel panel = _Splt;
				if (panel != null)
				{
					panel.MouseDown -= obj;
					panel.MouseUp -= obj2;
				}
				_Splt = value;
				panel = _Splt;
				if (panel != null)
				{
					panel.MouseDown += obj;
					panel.MouseUp += obj2;
				}
			}
		}

		public virtual TreeView tvAvl
		{
			get
			{
				return _tvAvl;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				TreeViewEventHandler obj = tvAvl_Collapse;
				EventHandler obj2 = tvAvl_DblClick;
				DragEventHandler obj3 = tvAvl_DragDrop;
				TreeViewCancelEventHandler obj4 = tvAvl_Expand;
				EventHandler obj5 = tvAvl_Enter;
				MouseEventHandler obj6 = tvAvl_MouseDown;
				MouseEventHandler obj7 = tvAvl_MouseMove;
				MouseEventHandler obj8 = tvAvl_MouseUp;
				DragEventHandler obj9 = tvAvl_DragEnter;
				TreeView treeView = _tvAvl;
				if (treeView != null)
				{
					treeView.AfterCollapse -= obj;
					treeView.DoubleClick -= obj2;
					treeView.DragDrop -= obj3;
					treeView.BeforeExpand -= obj4;
					treeView.Enter -= obj5;
					treeView.MouseDown -= obj6;
					treeView.MouseMove -= obj7;
					treeView.MouseUp -= obj8;
					treeView.DragEnter -= obj9;
				}
				_tvAvl = value;
				treeView = _tvAvl;
				if (treeView != null)
				{
					treeView.AfterCollapse += obj;
					treeView.DoubleClick += obj2;
					treeView.DragDrop += obj3;
					treeView.BeforeExpand += obj4;
					treeView.Enter += obj5;
					treeView.MouseDown += obj6;
					treeView.MouseMove += obj7;
					treeView.MouseUp += obj8;
					treeView.DragEnter += obj9;
				}
			}
		}

		public virtual ListBox lbAvl
		{
			get
			{
				return _lbAvl;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler obj = lbAvl_MouseDown;
				EventHandler obj2 = lbAvl_Enter;
				MouseEventHandler obj3 = lbAvl_MouseMove;
				MouseEventHandler obj4 = lbAvl_MouseUp;
				EventHandler obj5 = lbAvl_DoubleClick;
				DragEventHandler obj6 = lbAvl_DragDrop;
				DragEventHandler obj7 = lbAvl_DragEnter;
				ListBox listBox = _lbAvl;
				if (listBox != null)
				{
					listBox.MouseDown -= obj;
					listBox.Enter -= obj2;
					listBox.MouseMove -= obj3;
					listBox.MouseUp -= obj4;
					listBox.DoubleClick -= obj5;
					listBox.DragDrop -= obj6;
					listBox.DragEnter -= obj7;
				}
				_lbAvl = value;
				listBox = _lbAvl;
				if (listBox != null)
				{
					listBox.MouseDown += obj;
					listBox.Enter += obj2;
					listBox.MouseMove += obj3;
					listBox.MouseUp += obj4;
					listBox.DoubleClick += obj5;
					listBox.DragDrop += obj6;
					listBox.DragEnter += obj7;
				}
			}
		}

		public virtual Label Label4
		{
			get
			{
				return _Label4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}

		public virtual Label Label5
		{
			get
			{
				return _Label5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label5 = value;
			}
		}

		public virtual Label Label3
		{
			get
			{
				return _Label3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}

		public virtual Label Label1
		{
			get
			{
				return _Label1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		public virtual Panel frmAvl
		{
			get
			{
				return _frmAvl;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_frmAvl = value;
			}
		}

		public virtual Button cmdPrint
		{
			get
			{
				return _cmdPrint;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdPrint_Click;
				Button button = _cmdPrint;
				if (button != null)
				{
					button.Click -= obj;
				}
				_cmdPrint = value;
				button = _cmdPrint;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button cmdSel
		{
			get
			{
				return _cmdSel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdSel_Click;
				Button button = _cmdSel;
				if (button != null)
				{
					button.Click -= obj;
				}
				_cmdSel = value;
				button = _cmdSel;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button cmdDspAll
		{
			get
			{
				return _cmdDspAll;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdDspAll_Click;
				Button button = _cmdDspAll;
				if (button != null)
				{
					button.Click -= obj;
				}
				_cmdDspAll = value;
				button = _cmdDspAll;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button cmdSrch
		{
			get
			{
				return _cmdSrch;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdSrch_Click;
				Button button = _cmdSrch;
				if (button != null)
				{
					button.Click -= obj;
				}
				_cmdSrch = value;
				button = _cmdSrch;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button cmdCur
		{
			get
			{
				return _cmdCur;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdCur_Click;
				Button button = _cmdCur;
				if (button != null)
				{
					button.Click -= obj;
				}
				_cmdCur = value;
				button = _cmdCur;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button cmdSelAll
		{
			get
			{
				return _cmdSelAll;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdSelAll_Click;
				Button button = _cmdSelAll;
				if (button != null)
				{
					button.Click -= obj;
				}
				_cmdSelAll = value;
				button = _cmdSelAll;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button cmdOrgiz
		{
			get
			{
				return _cmdOrgiz;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = cmdOrgiz_Click;
				Button button = _cmdOrgiz;
				if (button != null)
				{
					button.Click -= obj;
				}
				_cmdOrgiz = value;
				button = _cmdOrgiz;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual CheckBox chkHier
		{
			get
			{
				return _chkHier;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = chkHier_CheckStateChanged;
				CheckBox checkBox = _chkHier;
				if (checkBox != null)
				{
					checkBox.CheckStateChanged -= obj;
				}
				_chkHier = value;
				checkBox = _chkHier;
				if (checkBox != null)
				{
					checkBox.CheckStateChanged += obj;
				}
			}
		}

		public virtual Panel frmMid
		{
			get
			{
				return _frmMid;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DragEventHandler obj = frmMid_DragDrop;
				MouseEventHandler obj2 = frmMid_MouseDown;
				MouseEventHandler obj3 = frmMid_MouseUp;
				DragEventHandler obj4 = frmMid_DragEnter;
				Panel panel = _frmMid;
				if (panel != null)
				{
					panel.DragDrop -= obj;
					panel.MouseDown -= obj2;
					panel.MouseUp -= obj3;
					panel.DragEnter -= obj4;
				}
				_frmMid = value;
				panel = _frmMid;
				if (panel != null)
				{
					panel.DragDrop += obj;
					panel.MouseDown += obj2;
					panel.MouseUp += obj3;
					panel.DragEnter += obj4;
				}
			}
		}

		internal virtual ImageList ImageList1
		{
			get
			{
				return _ImageList1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ImageList1 = value;
			}
		}

		internal virtual ContextMenu SearchMenu
		{
			get
			{
				return _SearchMenu;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SearchMenu = value;
			}
		}

		internal virtual MenuItem SearchByName
		{
			get
			{
				return _SearchByName;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = mnutitle_Click;
				MenuItem menuItem = _SearchByName;
				if (menuItem != null)
				{
					menuItem.Click -= obj;
				}
				_SearchByName = value;
				menuItem = _SearchByName;
				if (menuItem != null)
				{
					menuItem.Click += obj;
				}
			}
		}

		internal virtual MenuItem SearchByAtt
		{
			get
			{
				return _SearchByAtt;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = mnuAttribute_Click;
				MenuItem menuItem = _SearchByAtt;
				if (menuItem != null)
				{
					menuItem.Click -= obj;
				}
				_SearchByAtt = value;
				menuItem = _SearchByAtt;
				if (menuItem != null)
				{
					menuItem.Click += obj;
				}
			}
		}

		internal virtual ListView lvAvl
		{
			get
			{
				return _lvAvl;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lvAvl_DblClick;
				DragEventHandler obj2 = lvAvl_DragDrop;
				EventHandler obj3 = lvAvl_Enter;
				MouseEventHandler obj4 = lvAvl_MouseDown;
				MouseEventHandler obj5 = lvAvl_MouseMove;
				MouseEventHandler obj6 = lvAvl_MouseUp;
				ItemCheckEventHandler obj7 = lvAvl_ItemCheck;
				DragEventHandler obj8 = lvAvl_DragEnter;
				ListView listView = _lvAvl;
				if (listView != null)
				{
					listView.DoubleClick -= obj;
					listView.DragDrop -= obj2;
					listView.Enter -= obj3;
					listView.MouseDown -= obj4;
					listView.MouseMove -= obj5;
					listView.MouseUp -= obj6;
					listView.ItemCheck -= obj7;
					listView.DragEnter -= obj8;
				}
				_lvAvl = value;
				listView = _lvAvl;
				if (listView != null)
				{
					listView.DoubleClick += obj;
					listView.DragDrop += obj2;
					listView.Enter += obj3;
					listView.MouseDown += obj4;
					listView.MouseMove += obj5;
					listView.MouseUp += obj6;
					listView.ItemCheck += obj7;
					listView.DragEnter += obj8;
				}
			}
		}

		internal virtual ListView lvAvlwTv
		{
			get
			{
				return _lvAvlwTv;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = lvAvlwTv_DblClick;
				DragEventHandler obj2 = lvAvlwTv_DragDrop;
				EventHandler obj3 = lvAvlwTv_Enter;
				ItemCheckedEventHandler obj4 = lvAvlwTv_ItemChecked;
				MouseEventHandler obj5 = lvAvlwTv_MouseDown;
				MouseEventHandler obj6 = lvAvlwTv_MouseMove;
				MouseEventHandler obj7 = lvAvlwTv_MouseUp;
				DragEventHandler obj8 = lvAvlwTv_DragEnter;
				ItemCheckEventHandler obj9 = lvAvlwTv_ItemCheck;
				ListView listView = _lvAvlwTv;
				if (listView != null)
				{
					listView.DoubleClick -= obj;
					listView.DragDrop -= obj2;
					listView.Enter -= obj3;
					listView.ItemChecked -= obj4;
					listView.MouseDown -= obj5;
					listView.MouseMove -= obj6;
					listView.MouseUp -= obj7;
					listView.DragEnter -= obj8;
					listView.ItemCheck -= obj9;
				}
				_lvAvlwTv = value;
				listView = _lvAvlwTv;
				if (listView != null)
				{
					listView.DoubleClick += obj;
					listView.DragDrop += obj2;
					listView.Enter += obj3;
					listView.ItemChecked += obj4;
					listView.MouseDown += obj5;
					listView.MouseMove += obj6;
					listView.MouseUp += obj7;
					listView.DragEnter += obj8;
					listView.ItemCheck += obj9;
				}
			}
		}

		internal virtual ListView lvSel
		{
			get
			{
				return _lvSel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DragEventHandler obj = lvSel_DragDrop;
				EventHandler obj2 = lvSel_Enter;
				EventHandler obj3 = lvSel_SelectedIndexChanged;
				// The same handler is attached to both SelectedIndexChanged and Click, so any
				// click in lvSel switches the form into remove mode.
				EventHandler obj4 = lvSel_SelectedIndexChanged;
				MouseEventHandler obj5 = lvSel_MouseDownEvent;
				MouseEventHandler obj6 = lvSel_MouseMove;
				MouseEventHandler obj7 = lvSel_MouseUp;
				DragEventHandler obj8 = lvSel_DragEnter;
				ItemCheckedEventHandler obj9 = lvSel_ItemChecked;
				ItemCheckEventHandler obj10 = lvSel_ItemCheck;
				EventHandler obj11 = lvSel_DoubleClick;
				ListView listView = _lvSel;
				if (listView != null)
				{
					listView.DragDrop -= obj;
					listView.Enter -= obj2;
					listView.SelectedIndexChanged -= obj3;
					listView.Click -= obj4;
					listView.MouseDown -= obj5;
					listView.MouseMove -= obj6;
					listView.MouseUp -= obj7;
					listView.DragEnter -= obj8;
					listView.ItemChecked -= obj9;
					listView.ItemCheck -= obj10;
					listView.DoubleClick -= obj11;
				}
				_lvSel = value;
				listView = _lvSel;
				if (listView != null)
				{
					listView.DragDrop += obj;
					listView.Enter += obj2;
					listView.SelectedIndexChanged += obj3;
					listView.Click += obj4;
					listView.MouseDown += obj5;
					listView.MouseMove += obj6;
					listView.MouseUp += obj7;
					listView.DragEnter += obj8;
					listView.ItemChecked += obj9;
					listView.ItemCheck += obj10;
					listView.DoubleClick += obj11;
				}
			}
		}

		public virtual Button btnOK
		{
			get
			{
				return _btnOK;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// OK, Help and Cancel all use Command1_Click, which tells them apart by the
				// sender.
				EventHandler obj = Command1_Click;
				Button button = _btnOK;
				if (button != null)
				{
					button.Click -= obj;
				}
				_btnOK = value;
				button = _btnOK;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button btnHelp
		{
			get
			{
				return _btnHelp;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = Command1_Click;
				Button button = _btnHelp;
				if (button != null)
				{
					button.Click -= obj;
				}
				_btnHelp = value;
				button = _btnHelp;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual Button btnCancel
		{
			get
			{
				return _btnCancel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = Command1_Click;
				Button button = _btnCancel;
				if (button != null)
				{
					button.Click -= obj;
				}
				_btnCancel = value;
				button = _btnCancel;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		public virtual GroupBox frmMain
		{
			get
			{
				return _frmMain;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_frmMain = value;
			}
		}

		internal virtual TabControl TabStrip1
		{
			get
			{
				return _TabStrip1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = TabStrip1_ClickEvent;
				TabControl tabControl = _TabStrip1;
				if (tabControl != null)
				{
					tabControl.Click -= obj;
				}
				_TabStrip1 = value;
				tabControl = _TabStrip1;
				if (tabControl != null)
				{
					tabControl.Click += obj;
				}
			}
		}

		internal virtual ProgressBar ProgressBar1
		{
			get
			{
				return _ProgressBar1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = ProgressBar1_Click;
				ProgressBar progressBar = _ProgressBar1;
				if (progressBar != null)
				{
					progressBar.Click -= obj;
				}
				_ProgressBar1 = value;
				progressBar = _ProgressBar1;
				if (progressBar != null)
				{
					progressBar.Click += obj;
				}
			}
		}

		public virtual Button btnExcel
		{
			get
			{
				return _btnExcel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = btnExcel_Click;
				Button button = _btnExcel;
				if (button != null)
				{
					button.Click -= obj;
				}
				_btnExcel = value;
				button = _btnExcel;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		internal virtual HelpProvider HP
		{
			get
			{
				return _HP;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_HP = value;
			}
		}

		public virtual Button btnMDAccess
		{
			get
			{
				return _btnMDAccess;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = btnMDAccess_Click;
				Button button = _btnMDAccess;
				if (button != null)
				{
					button.Click -= obj;
				}
				_btnMDAccess = value;
				button = _btnMDAccess;
				if (button != null)
				{
					button.Click += obj;
				}
			}
		}

		/// <summary>
		/// Designer layout. The positions and sizes set here are only starting values:
		/// Resize_Redraw and OrgSelCtls recompute the layout on load and on each resize.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelMenuS));
			this.ToolTip1 = new ToolTip(components);
			this.lbSel = new ListBox();
			this.cmdPrint = new Button();
			this.cmdSel = new Button();
			this.cmdDspAll = new Button();
			this.cmdSrch = new Button();
			this.SearchMenu = new ContextMenu();
			this.SearchByName = new MenuItem();
			this.SearchByAtt = new MenuItem();
			this.cmdCur = new Button();
			this.cmdSelAll = new Button();
			this.cmdOrgiz = new Button();
			this.chkHier = new CheckBox();
			this.btnExcel = new Button();
			this.btnMDAccess = new Button();
			this.frmMain = new GroupBox();
			this.ProgressBar1 = new ProgressBar();
			this.frmSel = new Panel();
			this.lvSel = new ListView();
			this.ImageList1 = new ImageList(components);
			this.Label2 = new Label();
			this.frmAvl = new Panel();
			this.lvAvlwTv = new ListView();
			this.lvAvl = new ListView();
			this.Splt = new Panel();
			this.tvAvl = new TreeView();
			this.lbAvl = new ListBox();
			this.Label4 = new Label();
			this.Label5 = new Label();
			this.Label3 = new Label();
			this.Label1 = new Label();
			this.frmMid = new Panel();
			this.btnOK = new Button();
			this.btnHelp = new Button();
			this.btnCancel = new Button();
			this.TabStrip1 = new TabControl();
			this.HP = new HelpProvider();
			this.frmMain.SuspendLayout();
			this.frmSel.SuspendLayout();
			this.frmAvl.SuspendLayout();
			this.frmMid.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbSel
			// 
			this.lbSel.AllowDrop = true;
			this.lbSel.BackColor = System.Drawing.SystemColors.Window;
			this.lbSel.Cursor = Cursors.Default;
			this.lbSel.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lbSel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbSel.HorizontalScrollbar = true;
			this.lbSel.IntegralHeight = false;
			this.lbSel.ItemHeight = 14;
			this.lbSel.Location = new System.Drawing.Point(8, 36);
			this.lbSel.Name = "lbSel";
			this.lbSel.RightToLeft = RightToLeft.No;
			this.lbSel.SelectionMode = SelectionMode.MultiExtended;
			this.lbSel.Size = new System.Drawing.Size(225, 306);
			this.lbSel.TabIndex = 0;
			this.ToolTip1.SetToolTip(this.lbSel, "Selected Elements");
			// 
			// cmdPrint
			// 
			this.cmdPrint.BackColor = System.Drawing.SystemColors.Control;
			this.cmdPrint.Cursor = Cursors.Arrow;
			this.cmdPrint.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdPrint.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdPrint.Location = new System.Drawing.Point(0, 352);
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.RightToLeft = RightToLeft.No;
			this.cmdPrint.Size = new System.Drawing.Size(77, 25);
			this.cmdPrint.TabIndex = 8;
			this.cmdPrint.Text = "&Print";
			this.ToolTip1.SetToolTip(this.cmdPrint, "Display All Available Elements");
			this.cmdPrint.UseVisualStyleBackColor = false;
			this.cmdPrint.Visible = false;
			// 
			// cmdSel
			// 
			this.cmdSel.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSel.Cursor = Cursors.Arrow;
			this.cmdSel.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdSel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSel.Location = new System.Drawing.Point(2, 39);
			this.cmdSel.Name = "cmdSel";
			this.cmdSel.RightToLeft = RightToLeft.No;
			this.cmdSel.Size = new System.Drawing.Size(77, 25);
			this.cmdSel.TabIndex = 0;
			this.cmdSel.Text = "&Select->";
			this.ToolTip1.SetToolTip(this.cmdSel, "Select/Deselect Hilighted Elements");
			this.cmdSel.UseVisualStyleBackColor = false;
			// 
			// cmdDspAll
			// 
			this.cmdDspAll.BackColor = System.Drawing.SystemColors.Control;
			this.cmdDspAll.Cursor = Cursors.Arrow;
			this.cmdDspAll.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdDspAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdDspAll.Location = new System.Drawing.Point(2, 199);
			this.cmdDspAll.Name = "cmdDspAll";
			this.cmdDspAll.RightToLeft = RightToLeft.No;
			this.cmdDspAll.Size = new System.Drawing.Size(77, 25);
			this.cmdDspAll.TabIndex = 6;
			this.cmdDspAll.Text = "&Display All";
			this.ToolTip1.SetToolTip(this.cmdDspAll, "Display All Available Elements");
			this.cmdDspAll.UseVisualStyleBackColor = false;
			// 
			// cmdSrch
			// 
			this.cmdSrch.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSrch.ContextMenu = this.SearchMenu;
			this.cmdSrch.Cursor = Cursors.Arrow;
			this.cmdSrch.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdSrch.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSrch.Location = new System.Drawing.Point(2, 103);
			this.cmdSrch.Name = "cmdSrch";
			this.cmdSrch.RightToLeft = RightToLeft.No;
			this.cmdSrch.Size = new System.Drawing.Size(77, 25);
			this.cmdSrch.TabIndex = 2;
			this.cmdSrch.Text = "S&earch";
			this.ToolTip1.SetToolTip(this.cmdSrch, "Subset Available Elements");
			this.cmdSrch.UseVisualStyleBackColor = false;
			// 
			// SearchMenu
			// 
			this.SearchMenu.MenuItems.AddRange(new MenuItem[] { this.SearchByName, this.SearchByAtt });
			// 
			// SearchByName
			// 
			this.SearchByName.Index = 0;
			this.SearchByName.Text = "By &Name";
			// 
			// SearchByAtt
			// 
			this.SearchByAtt.Index = 1;
			this.SearchByAtt.Text = "By &Attribute";
			// 
			// cmdCur
			// 
			this.cmdCur.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCur.Cursor = Cursors.Arrow;
			this.cmdCur.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdCur.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCur.Location = new System.Drawing.Point(2, 135);
			this.cmdCur.Name = "cmdCur";
			this.cmdCur.RightToLeft = RightToLeft.No;
			this.cmdCur.Size = new System.Drawing.Size(77, 25);
			this.cmdCur.TabIndex = 3;
			this.cmdCur.Text = "C&urrent";
			this.ToolTip1.SetToolTip(this.cmdCur, "Subset to Current Selections");
			this.cmdCur.UseVisualStyleBackColor = false;
			// 
			// cmdSelAll
			// 
			this.cmdSelAll.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSelAll.Cursor = Cursors.Arrow;
			this.cmdSelAll.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdSelAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSelAll.Location = new System.Drawing.Point(2, 71);
			this.cmdSelAll.Name = "cmdSelAll";
			this.cmdSelAll.RightToLeft = RightToLeft.No;
			this.cmdSelAll.Size = new System.Drawing.Size(77, 25);
			this.cmdSelAll.TabIndex = 1;
			this.cmdSelAll.Text = "Select &All";
			this.ToolTip1.SetToolTip(this.cmdSelAll, "Select/Deselect All Elements");
			this.cmdSelAll.UseVisualStyleBackColor = false;
			// 
			// cmdOrgiz
			// 
			this.cmdOrgiz.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOrgiz.Cursor = Cursors.Arrow;
			this.cmdOrgiz.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdOrgiz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOrgiz.Location = new System.Drawing.Point(2, 167);
			this.cmdOrgiz.Name = "cmdOrgiz";
			this.cmdOrgiz.RightToLeft = RightToLeft.No;
			this.cmdOrgiz.Size = new System.Drawing.Size(77, 25);
			this.cmdOrgiz.TabIndex = 4;
			this.cmdOrgiz.Text = "Or&ganize";
			this.ToolTip1.SetToolTip(this.cmdOrgiz, "Select Organization Order");
			this.cmdOrgiz.UseVisualStyleBackColor = false;
			// 
			// chkHier
			// 
			this.chkHier.BackColor = System.Drawing.SystemColors.Control;
			this.chkHier.Cursor = Cursors.Arrow;
			this.chkHier.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkHier.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkHier.Location = new System.Drawing.Point(2, 328);
			this.chkHier.Name = "chkHier";
			this.chkHier.RightToLeft = RightToLeft.No;
			this.chkHier.Size = new System.Drawing.Size(77, 25);
			this.chkHier.TabIndex = 5;
			this.chkHier.Text = "Hierarchy";
			this.ToolTip1.SetToolTip(this.chkHier, "Display Hierarchy or Flat list");
			this.chkHier.UseVisualStyleBackColor = false;
			// 
			// btnExcel
			// 
			this.btnExcel.BackColor = System.Drawing.SystemColors.Control;
			this.btnExcel.Cursor = Cursors.Arrow;
			this.btnExcel.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnExcel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnExcel.Location = new System.Drawing.Point(2, 231);
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.RightToLeft = RightToLeft.No;
			this.btnExcel.Size = new System.Drawing.Size(77, 25);
			this.btnExcel.TabIndex = 7;
			this.btnExcel.Text = "&Excel Out";
			this.ToolTip1.SetToolTip(this.btnExcel, "Load Selected Elements in Excel");
			this.btnExcel.UseVisualStyleBackColor = false;
			this.btnExcel.Visible = false;
			// 
			// btnMDAccess
			// 
			this.btnMDAccess.BackColor = System.Drawing.SystemColors.Control;
			this.btnMDAccess.Cursor = Cursors.Arrow;
			this.btnMDAccess.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnMDAccess.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnMDAccess.Location = new System.Drawing.Point(2, 263);
			this.btnMDAccess.Name = "btnMDAccess";
			this.btnMDAccess.RightToLeft = RightToLeft.No;
			this.btnMDAccess.Size = new System.Drawing.Size(77, 25);
			this.btnMDAccess.TabIndex = 9;
			this.btnMDAccess.Text = "&MDA Out";
			this.ToolTip1.SetToolTip(this.btnMDAccess, "Create Multi-Dimensional Access or Sql Server Database");
			this.btnMDAccess.UseVisualStyleBackColor = false;
			this.btnMDAccess.Visible = false;
			// 
			// frmMain
			// 
			this.frmMain.BackColor = System.Drawing.SystemColors.Control;
			this.frmMain.Controls.Add(this.ProgressBar1);
			this.frmMain.Controls.Add(this.frmSel);
			this.frmMain.Controls.Add(this.frmAvl);
			this.frmMain.Controls.Add(this.frmMid);
			this.frmMain.Controls.Add(this.btnOK);
			this.frmMain.Controls.Add(this.btnHelp);
			this.frmMain.Controls.Add(this.btnCancel);
			this.frmMain.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.frmMain.ForeColor = System.Drawing.SystemColors.ControlText;
			this.frmMain.Location = new System.Drawing.Point(34, 2);
			this.frmMain.Name = "frmMain";
			this.frmMain.RightToLeft = RightToLeft.No;
			this.frmMain.Size = new System.Drawing.Size(611, 439);
			this.frmMain.TabIndex = 0;
			this.frmMain.TabStop = false;
			// 
			// ProgressBar1
			// 
			this.ProgressBar1.Location = new System.Drawing.Point(7, 410);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new System.Drawing.Size(599, 11);
			this.ProgressBar1.TabIndex = 6;
			// 
			// frmSel
			// 
			this.frmSel.BackColor = System.Drawing.SystemColors.Control;
			this.frmSel.Controls.Add(this.lvSel);
			this.frmSel.Controls.Add(this.lbSel);
			this.frmSel.Controls.Add(this.Label2);
			this.frmSel.Cursor = Cursors.Default;
			this.frmSel.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.frmSel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.frmSel.Location = new System.Drawing.Point(358, 14);
			this.frmSel.Name = "frmSel";
			this.frmSel.RightToLeft = RightToLeft.No;
			this.frmSel.Size = new System.Drawing.Size(247, 379);
			this.frmSel.TabIndex = 5;
			// 
			// lvSel
			// 
			this.lvSel.AllowColumnReorder = true;
			this.lvSel.AllowDrop = true;
			this.lvSel.CheckBoxes = true;
			this.lvSel.FullRowSelect = true;
			this.lvSel.GridLines = true;
			this.lvSel.Location = new System.Drawing.Point(67, 72);
			this.lvSel.Name = "lvSel";
			this.lvSel.ShowItemToolTips = true;
			this.lvSel.Size = new System.Drawing.Size(100, 123);
			this.lvSel.SmallImageList = this.ImageList1;
			this.lvSel.TabIndex = 1;
			this.lvSel.UseCompatibleStateImageBehavior = false;
			this.lvSel.View = View.Details;
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, "");
			this.ImageList1.Images.SetKeyName(1, "");
			this.ImageList1.Images.SetKeyName(2, "");
			this.ImageList1.Images.SetKeyName(3, "");
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.BorderStyle = BorderStyle.Fixed3D;
			this.Label2.Cursor = Cursors.Default;
			this.Label2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(8, 340);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(225, 27);
			this.Label2.TabIndex = 2;
			// 
			// frmAvl
			// 
			this.frmAvl.BackColor = System.Drawing.SystemColors.Control;
			this.frmAvl.Controls.Add(this.lvAvlwTv);
			this.frmAvl.Controls.Add(this.lvAvl);
			this.frmAvl.Controls.Add(this.Splt);
			this.frmAvl.Controls.Add(this.tvAvl);
			this.frmAvl.Controls.Add(this.lbAvl);
			this.frmAvl.Controls.Add(this.Label4);
			this.frmAvl.Controls.Add(this.Label5);
			this.frmAvl.Controls.Add(this.Label3);
			this.frmAvl.Controls.Add(this.Label1);
			this.frmAvl.Cursor = Cursors.Default;
			this.frmAvl.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.frmAvl.ForeColor = System.Drawing.SystemColors.ControlText;
			this.frmAvl.Location = new System.Drawing.Point(8, 14);
			this.frmAvl.Name = "frmAvl";
			this.frmAvl.RightToLeft = RightToLeft.No;
			this.frmAvl.Size = new System.Drawing.Size(247, 379);
			this.frmAvl.TabIndex = 3;
			// 
			// lvAvlwTv
			// 
			this.lvAvlwTv.AllowColumnReorder = true;
			this.lvAvlwTv.AllowDrop = true;
			this.lvAvlwTv.CheckBoxes = true;
			this.lvAvlwTv.FullRowSelect = true;
			this.lvAvlwTv.GridLines = true;
			this.lvAvlwTv.Location = new System.Drawing.Point(140, 46);
			this.lvAvlwTv.Name = "lvAvlwTv";
			this.lvAvlwTv.ShowItemToolTips = true;
			this.lvAvlwTv.Size = new System.Drawing.Size(101, 169);
			this.lvAvlwTv.SmallImageList = this.ImageList1;
			this.lvAvlwTv.TabIndex = 5;
			this.lvAvlwTv.UseCompatibleStateImageBehavior = false;
			this.lvAvlwTv.View = View.Details;
			// 
			// lvAvl
			// 
			this.lvAvl.AllowColumnReorder = true;
			this.lvAvl.AllowDrop = true;
			this.lvAvl.CheckBoxes = true;
			this.lvAvl.FullRowSelect = true;
			this.lvAvl.GridLines = true;
			this.lvAvl.Location = new System.Drawing.Point(32, 104);
			this.lvAvl.Name = "lvAvl";
			this.lvAvl.ShowItemToolTips = true;
			this.lvAvl.Size = new System.Drawing.Size(100, 175);
			this.lvAvl.SmallImageList = this.ImageList1;
			this.lvAvl.TabIndex = 6;
			this.lvAvl.UseCompatibleStateImageBehavior = false;
			this.lvAvl.View = View.Details;
			// 
			// Splt
			// 
			this.Splt.BackColor = System.Drawing.SystemColors.Control;
			this.Splt.Cursor = Cursors.SizeWE;
			this.Splt.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Splt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Splt.Location = new System.Drawing.Point(128, 16);
			this.Splt.Name = "Splt";
			this.Splt.RightToLeft = RightToLeft.No;
			this.Splt.Size = new System.Drawing.Size(18, 335);
			this.Splt.TabIndex = 2;
			// 
			// tvAvl
			// 
			this.tvAvl.AllowDrop = true;
			this.tvAvl.ImageIndex = 0;
			this.tvAvl.ImageList = this.ImageList1;
			this.tvAvl.Location = new System.Drawing.Point(8, 56);
			this.tvAvl.Name = "tvAvl";
			this.tvAvl.SelectedImageIndex = 2;
			this.tvAvl.Size = new System.Drawing.Size(229, 309);
			this.tvAvl.TabIndex = 4;
			// 
			// lbAvl
			// 
			this.lbAvl.AllowDrop = true;
			this.lbAvl.BackColor = System.Drawing.SystemColors.Window;
			this.lbAvl.Cursor = Cursors.Default;
			this.lbAvl.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lbAvl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbAvl.HorizontalScrollbar = true;
			this.lbAvl.IntegralHeight = false;
			this.lbAvl.ItemHeight = 14;
			this.lbAvl.Location = new System.Drawing.Point(10, 40);
			this.lbAvl.Name = "lbAvl";
			this.lbAvl.RightToLeft = RightToLeft.No;
			this.lbAvl.SelectionMode = SelectionMode.MultiExtended;
			this.lbAvl.Size = new System.Drawing.Size(225, 306);
			this.lbAvl.TabIndex = 3;
			// 
			// Label4
			// 
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.BorderStyle = BorderStyle.Fixed3D;
			this.Label4.Cursor = Cursors.Default;
			this.Label4.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(58, 24);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(225, 16);
			this.Label4.TabIndex = 1;
			this.Label4.Visible = false;
			// 
			// Label5
			// 
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.BorderStyle = BorderStyle.Fixed3D;
			this.Label5.Cursor = Cursors.Default;
			this.Label5.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label5.Location = new System.Drawing.Point(72, 348);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(225, 28);
			this.Label5.TabIndex = 8;
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.BorderStyle = BorderStyle.Fixed3D;
			this.Label3.Cursor = Cursors.Default;
			this.Label3.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new System.Drawing.Point(10, 346);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(225, 27);
			this.Label3.TabIndex = 7;
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.BorderStyle = BorderStyle.Fixed3D;
			this.Label1.Cursor = Cursors.Default;
			this.Label1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(10, 24);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(225, 15);
			this.Label1.TabIndex = 0;
			this.Label1.Visible = false;
			// 
			// frmMid
			// 
			this.frmMid.AllowDrop = true;
			this.frmMid.BackColor = System.Drawing.SystemColors.Control;
			this.frmMid.Controls.Add(this.btnMDAccess);
			this.frmMid.Controls.Add(this.btnExcel);
			this.frmMid.Controls.Add(this.cmdPrint);
			this.frmMid.Controls.Add(this.cmdSel);
			this.frmMid.Controls.Add(this.cmdDspAll);
			this.frmMid.Controls.Add(this.cmdSrch);
			this.frmMid.Controls.Add(this.cmdCur);
			this.frmMid.Controls.Add(this.cmdSelAll);
			this.frmMid.Controls.Add(this.cmdOrgiz);
			this.frmMid.Controls.Add(this.chkHier);
			this.frmMid.Cursor = Cursors.SizeWE;
			this.frmMid.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.frmMid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.frmMid.Location = new System.Drawing.Point(267, 14);
			this.frmMid.Name = "frmMid";
			this.frmMid.RightToLeft = RightToLeft.No;
			this.frmMid.Size = new System.Drawing.Size(80, 378);
			this.frmMid.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Cursor = Cursors.Default;
			this.btnOK.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.Location = new System.Drawing.Point(229, 400);
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = RightToLeft.No;
			this.btnOK.Size = new System.Drawing.Size(69, 25);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Cursor = Cursors.Default;
			this.btnHelp.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnHelp.Location = new System.Drawing.Point(399, 400);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.RightToLeft = RightToLeft.No;
			this.btnHelp.Size = new System.Drawing.Size(69, 25);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "&Help";
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Cursor = Cursors.Default;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Location = new System.Drawing.Point(314, 400);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = RightToLeft.No;
			this.btnCancel.Size = new System.Drawing.Size(69, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// TabStrip1
			// 
			this.TabStrip1.Location = new System.Drawing.Point(0, 72);
			this.TabStrip1.Name = "TabStrip1";
			this.TabStrip1.SelectedIndex = 0;
			this.TabStrip1.Size = new System.Drawing.Size(167, 81);
			this.TabStrip1.TabIndex = 0;
			// 
			// SelMenuS
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(660, 443);
			this.Controls.Add(this.TabStrip1);
			this.Controls.Add(this.frmMain);
			this.Cursor = Cursors.Default;
			this.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Location = new System.Drawing.Point(99, 76);
			this.MinimizeBox = false;
			this.Name = "SelMenuS";
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.Manual;
			this.frmMain.ResumeLayout(false);
			this.frmSel.ResumeLayout(false);
			this.frmAvl.ResumeLayout(false);
			this.frmMid.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// cmdPrint is created hidden, so this handler only runs if other code makes the button
		/// visible.
		/// </summary>
		private void cmdPrint_Click(object eventSender, EventArgs eventArgs)
		{
			PrintAvail();
		}

		private void Command1_Click(object eventSender, EventArgs eventArgs)
		{
			int b;
			IEnumerator tempEnum;
			// OK calls SetSel with 1, which unloads the current table and closes the form.
			if (ReferenceEquals(eventSender, btnOK))
			{
				b = 1;
				SetSel(ref b);
			}
			else if (ReferenceEquals(eventSender, btnCancel))
			{
				// Cancel calls Cancel and then Unload_Renamed(1) on every table of the collection,
				// or on the single table when no collection was given, before closing.
				if (SelAts != null)
				{
					tempEnum = SelAts.GetEnumerator();
					while (tempEnum.MoveNext())
					{
						Selat = (clsETEleTab)tempEnum.Current;
						Selat.Cancel();
						b = 1;
						Selat.Unload_Renamed(ref b);
					}
				}
				else if (Selat != null)
				{
					Selat.Cancel();
					b = 1;
					Selat.Unload_Renamed(ref b);
				}
				Close();
			}
			else if (ReferenceEquals(eventSender, btnHelp))
			{

				// The help file comes from the current table; the viewer opens at the keyword
				// index for "External Element Selector".
				HP.HelpNamespace = Selat.Helpfile;
				Help.ShowHelp(this,
				HP.HelpNamespace,
				HelpNavigator.KeywordIndex,
				"External Element Selector");
			}
		}

		private void cmdSelAll_Click(object eventSender, EventArgs eventArgs)
		{
			this.SelAllButton();
		}

		private void cmdDspAll_Click(object eventSender, EventArgs eventArgs)
		{
			int a;
			// A nonzero IFullTable means the available list already holds every element, so the
			// handler only shows a message.
			if (Selat.IFullTable != 0)
			{
				string desc = Selat.Desc;
				string msg = "All " + MDGenSubs.GSubs.Plrl(ref desc) + " are currently available for selecting.";
				desc = Selat.Desc;
				Interaction.MsgBox(msg, MsgBoxStyle.Information, "Select " + MDGenSubs.GSubs.Plrl(ref desc)); return;
			} //means all are already available, return.
			int b = 0;
			this.SetSel(ref b); //SetSel() restores any previous selections to the Se array
			// Rebuilds the available list as every element in order; with NElmt 4, Selat[1..4]
			// becomes 1, 2, 3, 4.
			Selat.NAvl = Selat.NElmt;
			int c = Selat.NAvl;
			for (a = 1; a <= c; a++)
			{
				Selat[a] = a;
			}
			Selat.IFullTable = 1;
			// ClearTree empties the available controls, and LoadAvl only fills controls that are
			// empty, so the clear is needed before the reload.
			this.ClearTree(); //clear Nodes
			LoadAvl();
			Update_Info();
		}

		private void cmdCur_Click(object eventSender, EventArgs eventArgs)
		{
			int a;
			// Makes the available list a copy of the current selections in their selected order.
			// With Nse 2, this[1] = 7 and this[2] = 3, NAvl becomes 2 and Selat[1], Selat[2]
			// become 7 and 3.
			if (this.Nse > 0)
			{
				Selat.NAvl = this.Nse;
				int c = this.Nse;
				for (a = 1; a <= c; a++)
				{
					Selat[a] = this[a];
				}
				Selat.IFullTable = 0;
				ClearTree();
				LoadAvl();
			}
			else
			{
				string desc = Selat.Desc;
				string msg = "No " + MDGenSubs.GSubs.Plrl(ref desc) + " are currently selected.";
				desc = Selat.Desc;
				Interaction.MsgBox(msg, MsgBoxStyle.Information, "Select " + MDGenSubs.GSubs.Plrl(ref desc));
			}
		}

		private void cmdSel_Click(object eventSender, EventArgs eventArgs)
		{
			this.SelButton();
		}

		private void cmdSrch_Click(object eventSender, EventArgs eventArgs)
		{
			// Opens the search menu at the centre of the Search button; its two items lead to
			// mnutitle_Click and mnuAttribute_Click.
			SearchMenu.Show(cmdSrch, new System.Drawing.Point(Convert.ToInt32(cmdSrch.Width / 2), Convert.ToInt32(cmdSrch.Height / 2)));
		}

		private void cmdOrgiz_Click(object eventSender, EventArgs eventArgs)
		{
			ReOrganize();
		}
		public void mnuAttribute_Click(object eventSender, EventArgs eventArgs)
		{
			int IRecCnt = default;
			int IAvlRec = default;
			frmAttrbutF WithASrItm = new frmAttrbutF();
			// IActive stays 0 while the modal attribute dialog is open, which suppresses
			// Resize_Redraw and SetHorzScl.
			IActive = 0;
			WithASrItm.Setup(ref Selat);
			WithASrItm.ShowDialog();
			WithASrItm.Retrn(ref IRecCnt, ref Selat, ref IAvlRec);
			IActive = 1;
			// The form acts only when Retrn reports IAvlRec 0. A count of 0 gives a message; any
			// other count becomes the new available count and the tree and lists are rebuilt.
			if (IAvlRec == 0)
			{
				if (IRecCnt == 0)
				{
					Interaction.MsgBox("No current selections here.", MsgBoxStyle.Information, "Select " + this.Selat.Desc);
				}
				else
				{
					this.ClearTree();
					Selat.NAvl = IRecCnt;
					Selat.IFullTable = 0;
					this.LoadAvl();
				}
			}
		}

		public void mnutitle_Click(object eventSender, EventArgs eventArgs)
		{
			IActive = 0;
			TitSrch WithASrItm = new TitSrch();
			Form thisForm = this;
			WithASrItm.Setup(ref Selat, ref thisForm);
			WithASrItm.ShowDialog();
			IActive = 1;
			// The available controls are rebuilt only when the title search was not cancelled.
			if (Selat.IModalCancel == 0)
			{
				this.ClearTree();
				LoadAvl();
			}
		}
		private void btnExcel_Click(object sender, EventArgs e)
		{
			try
			{
				// Any exception from the export is shown in a message box rather than passed up.
				Selat.ExportExcel();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Unexpected exception during Excel Export:\r\n\r\n" + ex.Message, "Exception during Excel Export", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void btnMDAccess_Click(object sender, EventArgs e)
		{
			clsETEleTab TempET;
			MDA_Creator.clsMDABuilder MDABuilder;

			MDGenSubs.clsDBAccessInfo DBA = null;
			try
			{
				MDABuilder = Selat.MDABuilder;
				// When NSrc equals NElmt the whole table goes to the builder. Otherwise
				// SetupSelectOrSubsetET builds a reduced table and the current sort is applied to
				// it first.
				if (Selat.NSrc == Selat.NElmt)
				{
					// All data is selected, so just pass the datatable
					MDABuilder.DataTbl = Selat.DT;
				}
				else
				{
					// Only part of the data is selected
					TempET = SetupSelectOrSubsetET();
					TempET.SetSort(ref Selat.NAtrSrt, ref Selat.IAtrSrt);
					MDABuilder.DataTbl = TempET.DT;
				}

				// The builder gets the help file, sort order, field positions and version flag
				// from the current table before CreateMDA runs.
				MDABuilder.Helpfile = Selat.Helpfile;
				MDABuilder.NAtrSrt = Selat.NAtrSrt;
				MDABuilder.IAtrSrt = Selat.IAtrSrt;
				MDABuilder.IAtrPosinTab = Selat.IAtrFldPosinTab;
				MDABuilder.bLimitedVersion = Selat.bLimitedVersion;
				//OK, now call the builder
				bool dummy = MDABuilder.CreateMDA(Selat.DBI, ref DBA);
			}
			catch (Exception ex)
			{
				
				MessageBox.Show("Unexpected exception during MDA Database build:\r\n\r\n" + ex.Message, "Exception during MDA build", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void chkHier_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			// Runs only for user clicks after loading: InCode covers the form's own writes and
			// bLoaded covers Load.
			if (InCode == 0 & this.bLoaded)
			{
				int b = 0;
				this.SetSel(ref b);
				// Toggles the hierarchy flag: |1 - 0| = 1 and |1 - 1| = 0.
				Selat.IHierOn = Math.Abs(1 - Selat.IHierOn);
				OrgSelCtls();
				LoadAvl();
			}
		}

		void Splt_MouseDown(object eventSender, MouseEventArgs eventArgs)
		{
			// The drag payload is the splitter's X; the drop handler only needs ISplt2Drag to know
			// the splitter is moving.
			ISplt2Drag = 1;
			Splt.DoDragDrop(Splt.Location.X, DragDropEffects.Move);
		}

		void Splt_MouseUp(object eventSender, MouseEventArgs eventArgs)
		{
			ISplt2Drag = 0;
		}

		public void TabStrip1_ClickEvent(object eventSender, EventArgs eventArgs)
		{
			//Save the current selections into the array and then bring
			//up the new selections
			int b;

			// Tabs are named by table Desc in Load, so the tab text is the key into SelAts.
			// Nothing happens when the clicked tab already belongs to Selat.
			if (! ReferenceEquals(Selat, SelAts[this.TabStrip1.SelectedTab.Text]))
			{
				b = 0;

				this.SetSel(ref b);

				Selat = SelAts[this.TabStrip1.SelectedTab.Text];
				// InitTab clears the tree and collections, and LoadAvl and LoadSel then fill both
				// panes for the new table.
				this.InitTab(); //note initab clears the pnodes and pops the treeview
				LoadAvl();
				this.LoadSel();
			}
		}
		private void SelMenuS_Activated(object eventSender, EventArgs eventArgs)
		{
			// Reapplies the horizontal extent or focus each time the form becomes active.
			this.SetHorzScl();
		}
		private void SelMenuS_Load(object eventSender, EventArgs eventArgs)
		{
			int a;
			string SelatDefTabNam= default;

			// IActive = 0 keeps Resize_Redraw and SetHorzScl from running until the controls and
			// Selat are ready.
			IActive = 0; //to suppress svm updating when initializing  set back to 1 at the end
			//
			// Create the tabs on the TabStrip control.
			//
			SelatDefTabNam = "";
			if (this.TabStrip1.Controls.Count > 0)
			{
				IEnumerator tempEnum;
				tempEnum = this.TabStrip1.Controls.GetEnumerator();
				while (tempEnum.MoveNext())
				{
					TabPage objTab = (TabPage)tempEnum.Current;
					this.TabStrip1.Controls.Remove(objTab);
				}
			}

			// Without a collection the form works on the single Selat, and it closes with a
			// message if that is also missing.
			if (SelAts == null)
			{ //This means SelAt is not a collection but rather a single object
				if (Selat == null)
				{
					Interaction.MsgBox("SelAts Collection is not set.  Neither is SelAt Object.", MsgBoxStyle.Information, "Object not Set");
					Close();
					return;
				}
				Selat.SetCancel();
			}
			else
			{
				a = 0;
				IEnumerator tempEnum2;
				tempEnum2 = SelAts.GetEnumerator();
				// One tab per table, titled with its Desc. SetCancel is called on each table so a
				// later Cancel can restore it.
				while (tempEnum2.MoveNext())
				{
					Selat = (clsETEleTab)tempEnum2.Current;
					TabPage objTab = new TabPage(Selat.Desc);
					string tabDesc = Selat.Desc;
					objTab.ToolTipText = "Select " + MDGenSubs.GSubs.Plrl(ref tabDesc);
					this.TabStrip1.Controls.Add(objTab);
					Selat.SetCancel();
					// The tab whose 1-based position equals SelAts.ISelat2Display gives the name
					// of the table shown first; for example, a value of 2 picks the second table.
					if (this.TabStrip1.Controls.Count == this.SelAts.ISelat2Display)
					{
						SelatDefTabNam = Selat.Desc;
					}
				}
				Selat = SelAts[SelatDefTabNam];
			}
			// The form takes 80 % of the primary screen in each direction; a 1920 × 1080 screen
			// gives 1536 × 864.
			this.Width = (int)Math.Round(Screen.PrimaryScreen.Bounds.Width * 0.8);
			this.Height = (int)Math.Round(Screen.PrimaryScreen.Bounds.Height * 0.8);
			frmMain.BringToFront();
			Form thisForm = this;
			SelMenuSubs.Form_Center(ref thisForm);
			InitTab(); //to get all the screen components sized right
			btnHelp.Visible = this.Selat.IHelpOn != 0;
			btnExcel.Visible = this.Selat.ExcelOn;
			this.btnMDAccess.Visible = this.Selat.bMDAD;
			// IActive must be 1 before Resize_Redraw or the layout is skipped; bLoaded is set last
			// so chkHier changes during load are ignored.
			IActive = 1;
			Resize_Redraw();
			LoadAvl();
			this.LoadSel();
			bLoaded = true;
		}

		private void SelMenuS_Closing(object eventSender, CancelEventArgs eventArgs)
		{
			// The incoming Cancel flag is held as -1 or 0 and written back at the end, so this
			// handler never changes whether the close goes ahead.
			short Cancel = (short)-(eventArgs.Cancel == true ? 1 : 0);
			lbSel.Items.Clear();
			lbAvl.Items.Clear();
			lvAvl.Items.Clear();
			PNodes = null;
			tvAvl.Nodes.Clear();
			IEnumerator tempEnum;
			if (SelAts != null)
			{
				// there is a collection
				tempEnum = SelAts.GetEnumerator();
				while (tempEnum.MoveNext())
				{
					Selat = (clsETEleTab)tempEnum.Current;
					// Each table flagged bSaveHierInfo writes its hierarchy file as the form
					// closes.
					if (Selat.bSaveHierInfo)
					{
						Selat.WritHierF();
					}
				}
			}
			else if (Selat != null)
			{
				if (Selat.bSaveHierInfo)
				{
					Selat.WritHierF();
				}
			}
			eventArgs.Cancel = Cancel != 0;
		}

		private void SelMenuS_Resize(object eventSender, EventArgs eventArgs)
		{
			Resize_Redraw();
		}

		//Middle panel stuff

		private void frmMid_DragDrop(object sender, DragEventArgs e)
		{
			// e.X is a screen coordinate, so taking away the form's Left gives the panel's new
			// left edge. IFrm2Set = 1 stops OrgSelCtls from re-centring the panel.
			if (IFrm2Drag != 0)
			{
				frmMid.Left = e.X - this.Left;
				IFrm2Set = 1;
				OrgSelCtls();
				IFrm2Drag = 0;
			}
		}

		void frmMid_MouseDown(object eventSender, MouseEventArgs eventArgs)
		{
			// Starts the drag that the DragDrop handlers read through IFrm2Drag; the payload is
			// the panel's X.
			IFrm2Drag = 1;
			frmMid.DoDragDrop(frmMid.Location.X, DragDropEffects.Move);
		}

		void frmMid_MouseUp(object eventSender, MouseEventArgs eventArgs)
		{ }

		private void frmMid_DragEnter(object sender, DragEventArgs e)
		{
			Drag_Enter(e);
		}

		//load available section

		//CLICKs go to both options, DBLCLICKs select
		private void lbAvl_MouseDown(object eventSender, MouseEventArgs e)
		{
			// Records the press and its X so MouseMove can see a drag toward the selected pane.
			IMouseDown = 1;
			XMousePos = e.X;
		}

		private void lbAvl_Enter(object eventSender, EventArgs eventArgs)
		{
			// The mode stays unchanged while a drag from the selected side is over this control,
			// so the drop still removes.
			if (IDragSel == 0)
			{
				ISelMode = 0;
				cmdSel.Text = "&Select->";
				cmdSelAll.Text = "Select &All";
			}
		}

		private void lbAvl_MouseMove(object eventSender, MouseEventArgs e)
		{
			// ModifierKeys / 65536 turns Shift, Control and Alt into 1, 2 and 4. A value of 1
			// means Shift alone is held.
			short Button = (short)((int)System.Windows.Forms.Control.ModifierKeys / 65536);
			// A drag starts once the button is down and either Shift alone is held or the pointer
			// has moved more than 10 pixels right of the press. IDragAvl keeps it to one drag per
			// press.
			if (IMouseDown != 0 & ((Button == 1) | (e.X > XMousePos + 10.0f)))
			{
				if (IDragAvl == 0)
				{
					IDragAvl = 1;
					lvAvl.DoDragDrop(lvAvl.SelectedItems, DragDropEffects.Move);
				}
			}
		}

		private void lbAvl_MouseUp(object eventSender, MouseEventArgs eventArgs)
		{
			// Ends the press so the next MouseMove does not start a drag.
			IMouseDown = 0;
			IDragAvl = 0;
		}

		private void lbAvl_DoubleClick(object eventSender, EventArgs eventArgs)
		{
			SelButton();
		}

		private void lbAvl_DragDrop(object sender, DragEventArgs e)
		{
			//Helps Dragdrop operations for moving the midpanel and avl<->sel operations
			if (IDragSel != 0)
			{
				// A drop from the selected pane while in remove mode removes the highlighted
				// selections; a moving middle panel is placed instead.
				if (ISelMode == 1)
				{
					SelButton();
				} //this basically calls removebutton
				IDragSel = 0;
				IMouseDown = 0;
			}
			else if (IFrm2Drag != 0)
			{
				frmMid.Left = e.X - this.Left;
				IFrm2Set = 1;
				OrgSelCtls();
				IFrm2Drag = 0;
			}
		}

		private void lbAvl_DragEnter(object sender, DragEventArgs e)
		{
			Drag_Enter(e);
		}

		//sub that handles double clicking
		private void lvAvl_DblClick(object eventSender, EventArgs eventArgs)
		{
			// A double-click selects the highlighted or checked rows.
			SelButton();
		}

		private void lvAvl_DragDrop(object sender, DragEventArgs e)
		{
			// Same drop rules as lbAvl_DragDrop: remove on a drag from the selected side,
			// otherwise move the middle panel.
			if (IDragSel != 0)
			{
				if (ISelMode == 1)
				{
					SelButton();
				} //this basically calls removebutton
				IDragSel = 0;
				IMouseDown = 0;
			}
			else if (IFrm2Drag != 0)
			{
				frmMid.Left = e.X - this.Left;
				IFrm2Set = 1;
				OrgSelCtls();
				IFrm2Drag = 0;
			}
		}

		private void lvAvl_Enter(object eventSender, EventArgs eventArgs)
		{
			if (IDragSel == 0)
			{
				ISelMode = 0;
				cmdSel.Text = "&Select->";
				cmdSelAll.Text = "Select &All";
			}
		}

		private void lvAvl_MouseDown(object sender, MouseEventArgs e)
		{
			// Records the press position used by lvAvl_MouseMove.
			IMouseDown = 1;
			XMousePos = e.X;
		}

		private void lvAvl_MouseMove(object sender, MouseEventArgs e)
		{
			// Unlike the list box, this list view starts a drag only after a move of more than 10
			// pixels to the right.
			if (IMouseDown != 0 & (e.X > XMousePos + 10.0f))
			{
				if (IDragAvl == 0)
				{
					IDragAvl = 1;
					lvAvl.DoDragDrop(lvAvl.SelectedItems, DragDropEffects.Move);
				}
			}
		}

		private void lvAvl_MouseUp(object sender, MouseEventArgs e)
		{
			IMouseDown = 0;
			IDragAvl = 0;
		}

		private void lvAvl_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the state changes, so CurrentValue is the old state and
			// NewValue the one being applied.
			if (bAddCheckHandle== false)
				return;

			int pos = default;
			string strTag;
			if (e.CurrentValue == CheckState.Unchecked & e.NewValue == CheckState.Checked)
			{
				// A new check adds the row's element after the last highlighted selection. Row
				// index e.Index is 0-based and the available array is 1-based, so row 0 maps to
				// Selat[1].
				GetSelAddPos(ref pos);
				int tempeleNum = Selat[e.Index + 1];
				AddSelection(ref tempeleNum, ref pos, true);
				Selat[e.Index + 1] = tempeleNum;
			}
			else if (e.CurrentValue == CheckState.Checked & e.NewValue == CheckState.Unchecked)
			{
				// An uncheck finds the lvSel row with the same "ID"+element tag and removes it
				// from both Selat (1-based index) and lvSel.
				strTag = Convert.ToString(lvAvl.Items[e.Index].Tag);
				foreach (ListViewItem selLVItem in lvSel.Items)
				{
					lItem = selLVItem;
					if (Convert.ToString(lItem.Tag) == strTag)
					{
						Selat.RemSel(lItem.Index + 1);
						lItem.Remove();
						break;
					}
				}
			}
			Update_Info();
		}

		private void lvAvl_DragEnter(object sender, DragEventArgs e)
		{
			Drag_Enter(e);
		}

		//Treeview stuff
		private void tvAvl_Collapse(object eventSender, TreeViewEventArgs e)
		{
			// With leaves in a separate pane, collapsing the selected node reloads that pane
			// through SetLastNode. The PNodes test skips nodes that were dropped when the tree was
			// cleared.
			if (Selat.ISepNodesLeaves != 0)
			{
				// Mono collapses the nodes of a tree being cleared, after PNodes is reset.
				if (e.Node.IsSelected && PNodes != null && PNodes.Contains(e.Node.Tag.ToString()))
				{
					TreeNode tempLastNode = e.Node;
					SetLastNode(ref tempLastNode);
				}
			}
			// Image 0 is the closed-folder picture; tvAvl_Expand sets 1.
			e.Node.ImageIndex = 0;
		}

		private void tvAvl_DblClick(object eventSender, EventArgs eventArgs)
		{
			SelButton();
		}

		private void tvAvl_DragDrop(object sender, DragEventArgs e)
		{
			// The tree accepts three drops: removal from the selected side, a moving middle panel
			// and a moving splitter.
			if (IDragSel != 0)
			{
				if (ISelMode == 1)
				{
					SelButton();
				} //this basically calls removebutton
				IDragSel = 0;
				IMouseDown = 0;
			}
			else if (IFrm2Drag != 0)
			{
				frmMid.Left = e.X - this.Left;
				IFrm2Set = 1;
				// Moving the middle panel clears the splitter-moved flag before OrgSelCtls
				// recomputes the split.
				ISplt2Set = 0;
				OrgSelCtls();
				IFrm2Drag = 0;
			}
			else if (ISplt2Drag != 0)
			{
				// The splitter's X inside frmAvl is the drop X minus the form's Left and twice
				// frmAvl's Left. For example, 400 − (100 + 2 × 6) = 288.
				Splt.Left = e.X - (this.Left + (2 * frmAvl.Left));
				ISplt2Set = 1;
				OrgSelCtls();
				ISplt2Drag = 0;
			}
		}


		private void tvAvl_Expand(object eventSender, TreeViewCancelEventArgs e)
		{
			// Children are made on demand: Expand builds the next level through PartHier before
			// the node opens.
			Cursor.Current = Cursors.WaitCursor;
			TreeNode tempNode = e.Node;
			int dummy = 0;
			Expand(ref tempNode, ref dummy);
			e.Node.ImageIndex = 1;
			tempNode = e.Node;
			SetLastNode(ref tempNode);
			Cursor.Current = Cursors.Default;
		}

		private void tvAvl_Enter(object eventSender, EventArgs eventArgs)
		{
			if (IDragSel == 0)
			{
				ISelMode = 0;
				cmdSel.Text = "&Select->";
				cmdSelAll.Text = "Select &All";
			}
		}

		private void tvAvl_MouseDown(object eventSender, MouseEventArgs e)
		{
			TreeNode tempNode = tvAvl.GetNodeAt(e.X, e.Y);
			if (tempNode != null)
			{
				// The node under the pointer is made current through SetLastNode, which in
				// separate-pane mode also loads its leaves.
				SetLastNode(ref tempNode);
			}
			IMouseDown = 1;
			XMousePos = e.X;
		}

		private void tvAvl_MouseMove(object eventSender, MouseEventArgs e)
		{
			// Same modifier decoding as lbAvl_MouseMove; the drag carries the selected tree node.
			short Button = (short)((int)System.Windows.Forms.Control.ModifierKeys / 65536);
			if (IMouseDown != 0 & ((Button == 1) | (e.X > XMousePos + 10.0f)))
			{
				if (IDragAvl == 0)
				{
					IDragAvl = 1;
					tvAvl.DoDragDrop(tvAvl.SelectedNode, DragDropEffects.Move);
				}
			}
		}

		private void tvAvl_MouseUp(object eventSender, MouseEventArgs e)
		{
			IMouseDown = 0;
			IDragAvl = 0;
		}

		private void tvAvl_DragEnter(object sender, DragEventArgs e)
		{
			Drag_Enter(e);
		}

		private void lvAvlwTv_DblClick(object eventSender, EventArgs eventArgs)
		{
			// NoCheck keeps the check state changes that SelButton makes from running the check
			// handlers again.
			SelButton_NoCheck();
			blvAvlwTv_DoubleClick = false;
		}

		private void lvAvlwTv_DragDrop(object sender, DragEventArgs e)
		{
			// Same three drop cases as tvAvl_DragDrop, except that the splitter flag is not reset
			// when the middle panel moves.
			if (IDragSel != 0)
			{
				if (ISelMode == 1)
				{
					SelButton();
				} //this basically calls removebutton
				IDragSel = 0;
				IMouseDown = 0;
			}
			else if (IFrm2Drag != 0)
			{
				frmMid.Left = e.X - this.Left;
				IFrm2Set = 1;
				OrgSelCtls();
				IFrm2Drag = 0;
			}
			else if (ISplt2Drag != 0)
			{
				Splt.Left = e.X - (this.Left + (2 * frmAvl.Left));
				ISplt2Set = 1;
				OrgSelCtls();
				ISplt2Drag = 0;
			}
		}

		private void lvAvlwTv_Enter(object eventSender, EventArgs eventArgs)
		{
			if (IDragSel == 0)
			{
				ISelMode = 0;
				cmdSel.Text = "&Select->";
				cmdSelAll.Text = "Select &All";
				// Clearing the tree selection makes SelButton take the checked or highlighted rows
				// of this list rather than a tree node.
				tvAvl.SelectedNode = null;
			}
		}


		private void lvAvlwTv_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Acts only on a user check that lvAvlwTv_ItemCheck has already flagged, and not
			// during a double-click or code-driven changes.
			if (blvAvlwTv_DoubleClick)
				return;

			if (bAddCheckHandle== false)
				return;

			if (blvAvlwTv_ItemCheck==false)
				return;

			SelButton_NoCheck();
			blvAvlwTv_ItemCheck = false;
		}

		private void lvAvlwTv_MouseDown(object sender, MouseEventArgs e)
		{
			IMouseDown = 1;
			XMousePos = e.X;
			// A second click of a double-click is remembered so the ItemChecked it causes is
			// ignored.
			blvAvlwTv_DoubleClick = (bool)(e.Clicks.Equals(2) ? true : false);
		}

		private void lvAvlwTv_MouseMove(object sender, MouseEventArgs e)
		{
			// A drag starts after a rightward move of more than 10 pixels.
			if (IMouseDown != 0 & (e.X > XMousePos + 10.0f))
			{
				if (IDragAvl == 0)
				{
					IDragAvl = 1;
					lvAvlwTv.DoDragDrop(lvAvlwTv.SelectedItems, DragDropEffects.Move);
				}
			}
		}

		private void lvAvlwTv_MouseUp(object sender, MouseEventArgs e)
		{
			IMouseDown = 0;
			IDragAvl = 0;
		}

		private void lvAvlwTv_DragEnter(object sender, DragEventArgs e)
		{
			Drag_Enter(e);
		}

		private void lvAvlwTv_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Stored on every check event, before the bAddCheckHandle test.
			lvAvlwTv_Item_Index = e.Index;

			if (bAddCheckHandle== false)
				return;

			// A new check only sets a flag; the selection happens in lvAvlwTv_ItemChecked once the
			// checkbox shows its new state.
			if (e.CurrentValue == CheckState.Unchecked & e.NewValue == CheckState.Checked)
			{
				blvAvlwTv_ItemCheck = true;
			}
			else if (e.CurrentValue == CheckState.Checked & e.NewValue == CheckState.Unchecked)
			{
				//fetch the id for the item about to be unchecked
				string strID = Convert.ToString(lvAvlwTv.Items[e.Index].Tag);
				// Tags have the form "ID" plus a number, so Substring(2) drops the prefix; "ID123"
				// gives 123.
				int iID = Convert.ToInt32(strID.Substring(2));
				int N = Nse;
				// Finds the element among the 1-based selections and removes it from Selat and
				// from whichever selected control is in use.
				for (int i = 1; i <= N; i++)
				{
					if (this[i] == iID)
					{ //find the id in the list box and remove it
						Selat.RemSel(i);
						if (Selat.ILVAvail != 0)
							lvSel.Items[i - 1].Remove();
						else
						{
							lbSel.Items.RemoveAt(i - 1);
						}
						break;
					}
				}
				Update_Info();
			}
		}

		private void lbSel_DoubleClick(object eventSender, EventArgs eventArgs)
		{
			// A double-click here removes the highlighted selections, because entering lbSel set
			// remove mode.
			SelButton();
		}


		private void lbSel_DragDrop(object sender, DragEventArgs e)
		{
			//This deals with a drag drop from lbavl or from the mid part of the interface, if it's
			//from lb avl, balance between removing the dropped value and placing the value in its new loc
			if (IDragAvl != 0)
			{
				// In add mode a drop from the available side simply adds the highlighted items;
				// otherwise the drop reorders the selected list.
				if (ISelMode == 0)
				{ // adds the selected items
					SelButton();
					IDragAvl = 0;
				}
				else
				{
					int itemheight = lbSel.ItemHeight;
					// The target row is 1-based: ((e.Y − lbSel.Top) / ItemHeight) + 1 with integer
					// division. An offset of 45 with rows 14 pixels high gives 3 + 1 = 4. Values
					// past the end become Count + 1.
					int destItem = checked((int)Math.Round((decimal)((e.Y - lbSel.Top) / (checked((int)Math.Round((decimal)lbSel.ItemHeight))) + 1)));
					if (destItem > lbSel.Items.Count)
					{
						destItem = lbSel.Items.Count + 1;
					}
					int NSels = 0;
					int I;
					int RemPos = default;
					int iepos = 0;

					//count the number that are going to be dragged
					int TempLoopVar_I = lbSel.Items.Count;
					for (I = 1; I <= TempLoopVar_I; I++)
					{
						if (lbSel.GetSelected(I - 1))
						{
							NSels++;
						}
					}
					int[] tempSels = new int[NSels + Nse + 1];

					NSels = 0;
					// Each highlighted selection is copied to tempSels and set to 0 in Ise.
					// Unmoved entries at or after the target are negated; entries before it stay
					// positive, so the sign marks where each one goes.
					for (I = 1; I <= (Nse); I++)
					{
						if (lbSel.GetSelected(I - 1))
						{
							NSels = NSels + 1;
							tempSels[NSels] = this[I];
							this[I] = 0; //zero out the current value so as not to screw up the checking that follows
						}
						else if (I >= destItem)
						{
							//below the dropped item, mark for moving relative to the dragged items
							//these may or may not be adjacent to the dragged items
							this[I] = 0 - this[I];
						}
					}
					//adjust the destination item if there are zeros above or the same place
					//as the destitem, this code will solidify the first part of the lb
					int TempLoopVar_I2 = destItem - 1;
					// Each moved row above the target shifts the target up by one.
					for (I = 1; I <= TempLoopVar_I2; I++)
					{
						if (this[I] == 0)
						{
							destItem = destItem - 1;
						}
					}
					RemPos = NSels;
					//by calculating the removal position from 0's below the dragdrop pos, the
					//lb item that was dragged off can be replaced around the dropped items
					//in the same positions, which will maintain the original positions
					//for items that were swapped above and below the dragged item
					for (I = Nse; I >= 1; I--)
					{
						if (this[I] == 0)
						{
							lbSel.Items.RemoveAt(I - 1);
						}
					}
					// The moved rows are inserted at the same index in reverse, which leaves them
					// in their original order.
					for (I = RemPos; I >= 1; I--)
					{
						lbSel.Items.Insert(destItem - 1, Selat.Display(ref tempSels[I]));
					}
					//the following recounts items that were dragged off
					for (I = 1; I <= Nse; I++)
					{
						if (this[I] < 0)
						{
							NSels = NSels + 1;
							tempSels[NSels] = System.Math.Abs(this[I]);
						}
					}
					//at this point, all the removals have been taken care of
					//the following makes sure the array holding lb selects is contiguous
					iepos = 0;
					for (I = 1; I <= Nse; I++)
					{
						if (this[I] > 0)
						{
							iepos = iepos + 1;
							this[iepos] = this[I];
						}
					}
					for (I = 1; I <= NSels; I++)
					{
						iepos = iepos + 1;
						this[iepos] = tempSels[I];
					}
				}
				IDragAvl = 0;
				IMouseDown = 0;
			}
			else if (IFrm2Drag != 0)
			{
				// A moving middle panel dropped here is placed as in frmMid_DragDrop.
				frmMid.Left = e.X - this.Left;
				IFrm2Set = 1;
				OrgSelCtls();
				IFrm2Drag = 0;
			}
		}


		private void lbSel_Enter(object eventSender, EventArgs eventArgs)
		{
			// Switches to remove mode unless a drag from the available side is passing over, so
			// such a drop still adds.
			if (IDragAvl == 0)
			{
				ISelMode = 1;
				cmdSel.Text = "<-Re&move";
				cmdSelAll.Text = "Remove&All";
			}
		}

		private void lbSel_MouseMove(object eventSender, MouseEventArgs e)
		{
			// A drag from the selected side needs a leftward move of more than 10 pixels or Shift
			// alone held.
			short Button = (short)((int)System.Windows.Forms.Control.ModifierKeys / 65536);
			if (IMouseDown != 0 & ((Button == 1) | (e.X < XMousePos - 10.0f)))
			{
				if (IDragSel == 0)
				{
					IDragSel = 1;
					lbSel.DoDragDrop(lbSel.SelectedItems, DragDropEffects.Move);
				}
			}
		}

		private void lbSel_MouseUp(object eventSender, MouseEventArgs eventArgs)
		{
			// Releasing the button ends the press and clears the selected-side drag flag.
			IMouseDown = 0;
			IDragSel = 0;
		}

		void lbSel_MouseDown(object eventSender, MouseEventArgs e)
		{
			// Stores the press position for lbSel_MouseMove.
			IMouseDown = 1;
			XMousePos = e.X;
		}

		private void lbSel_DragEnter(object sender, DragEventArgs e)
		{
			Drag_Enter(e);
		}

		private void lvSel_DragDrop(object sender, DragEventArgs e)
		{
			// Same add-or-reorder logic as lbSel_DragDrop, using lvSel rows.
			if (IDragAvl != 0)
			{
				if (ISelMode == 0)
				{ // adds the selected items
					SelButton();
					IDragAvl = 0;
				}
				else
				{
					// The row height is taken from the first row's bounds, and the target row is
					// e.Y divided by that height.
					int itemheight = lvSel.Items[0].GetBounds(ItemBoundsPortion.Entire).Height; // ListView doies not have an item-height property
					int destItem = e.Y / itemheight;
					if (destItem > lvSel.Items.Count)
					{
						destItem = lvSel.Items.Count + 1;
					}
					int NSels = 0;
					int I;
					int RemPos;
					int iepos = 0;

					//count the number that are going to be dragged
					foreach (ListViewItem selectedItem in lvSel.Items)
					{
						if (selectedItem.Selected)
						{
							NSels = NSels + 1;
						}
					}
					int[] tempSels = new int[NSels + Nse + 1];

					NSels = 0;
					for (I = 1; I <= (Nse); I++)
					{
						if (lvSel.Items[I - 1].Selected)
						{
							NSels = NSels + 1;
							tempSels[NSels] = this[I];
							this[I] = 0; //zero out the current value so as not to screw up the checking that follows
						}
						else if (I >= destItem)
						{
							//below the dropped item, mark for moving relative to the dragged items
							//these may or may not be adjacent to the dragged items
							this[I] = 0 - this[I];
						}
					}
					//adjust the destination item if there are zeros above or the same place
					//as the destitem, this code will solidify the first part of the lb
					for (I = 1; I <= destItem - 1; I++)
					{
						if (this[I] == 0)
						{
							destItem = destItem - 1;
						}
					}
					RemPos = NSels;
					//by calculating the removal position from 0's below the dragdrop pos, the
					//lb item that was dragged off can be replaced around the dropped items
					//in the same positions, which will maintain the original positions
					//for items that were swapped above and below the dragged item
					for (I = Nse; I >= 1; I--)
					{
						if (this[I] == 0)
						{
							lvSel.Items[I - 1].Remove();
						}
					}
					for (I = RemPos; I >= 1; I--)
					{
						// Moved rows are made again with Add, with text from the first display
						// attribute, image 3 and an "ID"+element tag.
						lItem = lvSel.Items.Add(Selat.Display(ref tempSels[I]));
						int dspPos = Selat.get_IAtrDspP(1);
						lItem.Text = Selat.GetAtDesc(ref tempSels[I], ref dspPos);
						lItem.ImageIndex = 3;
						lItem.Tag = "ID" + System.Convert.ToString(tempSels[I]);
					}
					//the following recounts items that were dragged off
					for (I = 1; I <= Nse; I++)
					{
						if (this[I] < 0)
						{
							NSels = NSels + 1;
							tempSels[NSels] = System.Math.Abs(this[I]);
						}
					}
					//at this point, all the removals have been taken care of
					//the following makes sure the array holding lb selects is contiguous
					iepos = 0;
					for (I = 1; I <= Nse; I++)
					{
						if (this[I] > 0)
						{
							iepos = iepos + 1;
							this[iepos] = this[I];
						}
					}
					for (I = 1; I <= NSels; I++)
					{
						iepos = iepos + 1;
						this[iepos] = tempSels[I];
					}
				}
				IDragAvl = 0;
				IMouseDown = 0;
			}
			else if (IFrm2Drag != 0)
			{
				frmMid.Left = e.X - this.Left;
				IFrm2Set = 1;
				OrgSelCtls();
				IFrm2Drag = 0;
			}
		}

		private void lvSel_Enter(object eventSender, EventArgs eventArgs)
		{
			if (IDragAvl == 0)
			{
				// Entering lvSel switches to remove mode unless an available-side drag is in
				// progress.
				IMouseDown = 0;
				SetRemove();
			}
		}

		private void lvSel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Also attached to Click, so any selection or click in lvSel switches to remove mode.
			SetRemove();
		}

		/// <summary>
		/// Remove mode: the shared buttons are relabelled to remove and remove all.
		/// </summary>
		private void SetRemove()
		{
			ISelMode = 1;
			cmdSel.Text = "<-Re&move";
			cmdSelAll.Text = "Remove&All";
		}

		private void lvSel_MouseDownEvent(object sender, MouseEventArgs e)
		{
			IMouseDown = 1;
			XMousePos = e.X;
			// Marks a double-click so lvSel_ItemChecked skips the check change it causes.
			bLVSel_DoubleClick = (bool)(e.Clicks.Equals(2) ? true : false);
		}

		private void lvSel_MouseMove(object sender, MouseEventArgs e)
		{
			// A drag from lvSel starts after a leftward move of more than 10 pixels.
			if (IMouseDown == 1 & e.X < XMousePos - 10.0f)
			{
				if (IDragSel == 0)
				{
					IDragSel = 1;
					lvSel.DoDragDrop(lvSel.SelectedItems, DragDropEffects.Move);
				}
			}
		}

		private void lvSel_MouseUp(object sender, MouseEventArgs e)
		{
			// Releasing the button ends the press and any selected-side drag.
			IMouseDown = 0;
			IDragSel = 0;
		}

		private void lvSel_DragEnter(object sender, DragEventArgs e)
		{
			Drag_Enter(e);
		}

		private void lvSel_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Removal runs here, after the check has been applied, and only when lvSel_ItemCheck
			// flagged it and the change did not come from a double-click or from code.
			if (bLVSel_DoubleClick)
				return;

			if (bAddCheckHandle== false)
				return;

			if (bLVSel_ItemCheck==false)
				return;
			SelButton_NoCheck();
			bLVSel_ItemCheck = false;
		}
		private void lvSel_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Only records that a check change is under way; lvSel_ItemChecked does the work.
			bLVSel_ItemCheck = true;
		}
		private void lvSel_DoubleClick(object sender, EventArgs e)
		{
			// A double-click removes or adds through SelButton with the check handlers muted, then
			// clears the double-click flag.
			SelButton_NoCheck();
			bLVSel_DoubleClick = false;
		}

		public void LoadAvl()
		{
			Cursor.Current = Cursors.WaitCursor;
			// The side-list key counter restarts above the largest element number before any side
			// rows are made.
			LVwTVNode_Key = Selat.NElmt + 1;
			if (Selat.NAvl > 0)
			{ //only create the Nodes if there are items in the list
				if (Selat.IHierOn != 0)
				{ //means, the hierarchy level is on
					// Building the hierarchy can switch IHierOn off, so it is tested again and the
					// user is asked to set an organization.
					Selat.CreatePartHier(); //note this may not go through because of a bad hierarchy file
					if (Selat.IHierOn == 0)
					{
						Interaction.MsgBox("Please specify the Hierarchical Organization.", MsgBoxStyle.Information, "No Organization specified");
					}
				}
				InCode = 1;
				chkHier.CheckState = (CheckState)Selat.IHierOn;
				InCode = 0;

				if (Selat.IHierOn != 0)
				{
					System.Windows.Forms.TreeNode MyNode;
					// The tree is rebuilt only when it is empty; callers that want a fresh tree
					// call ClearTree first.
					if (this.tvAvl.Nodes.Count == 0)
					{ //attempts not to reload the tree if it's already there, the Nodes.count SHOULD be 0 if it was cleared in error
						Label3.Text = "Loading Treeview...";
						Label3.Refresh();
						TVNode_Key = Selat.NElmt + 1;
						string desc = Selat.Desc;
						MyNode = this.tvAvl.Nodes.Add("All " + MDGenSubs.GSubs.Plrl(ref desc));
						MyNode.ImageIndex = 0;
						MyNode.Tag = "ID" + TVNode_Key; //this produces a string "ID###"
						int ILev = 0, Leaf = 0, IEleNum = 0, ParentIndex = 0;
						TreeNode noParent = null;
						// The root gets a level-0 PNode keyed by its own tag, for example "ID501"
						// when NElmt is 500.
						MDGenSubs.clsPNode Pnode_tempvar = this.CreatePNode(ref ILev, ref Leaf, ref IEleNum, ref ParentIndex, ref noParent); //create the handle to the data
						this.PNodes.Add(Pnode_tempvar, MyNode.Tag.ToString());
						ILev = 1;
						Leaf = 1;
						IEleNum = 0;
						ParentIndex = 1;
						// A placeholder child gives the root an expand button. Expand removes it
						// before building the real first level.
						string strEleName = "FalseChild 1";
						this.CreateTNode(ref MyNode, ref ILev, ref Leaf, ref IEleNum, ref strEleName, ref ParentIndex);
						Selat.SortIAvl();
						MyNode.Expand(); //Done to draw the foundation
						 // Leaving topnode expanded poses a problem with ISelAll=1 in Expand
					}
					else
					{
						//normal access
						MyNode = tvAvl.TopNode;
					}
				}
				else
				{ //no hierarchy at all
					if (this.Selat.ILVAvail != 0)
					{ //the listview option for listing available items personally i like it
						// Like the tree, the flat list view is filled only when empty.
						if (this.lvAvl.Items.Count == 0)
						{ //only add the items if they aren't already there
							ProgressBarSetup(Selat.NAvl);
							lvAvl.Items.Clear();
							ILVHeading = 1;
							int temp = Selat.NAtrSrt;
							ListView tempFormObj = this.lvAvl;
							MakeLVHeading(ref temp, ref tempFormObj);

							this.lvAvl = tempFormObj;
							// Rows are built in an array and added in one call through
							// AddLvItemsNoCheck, so the check handlers do not fire for each row.
							ListViewItem[] lItems = new ListViewItem[Selat.NAvl - 1 + 1];
							int TempLoopVar_E = Selat.NAvl;
							for (int I = 1; I <= TempLoopVar_E; I++)
							{
								lItems[I - 1] = CreateLVItemforIEle(Selat[I]);
								// Rows for elements that are already selected start checked.
								if (Selat.get_IseF(Selat[I]))
								{
									lItems[I - 1].Checked = true;
								}
								ProgressBar1.Value = I;
							}
							AddLvItemsNoCheck(lvAvl, lItems);
						}
					}
					else
					{
						if (this.lbAvl.Items.Count == 0)
						{
							//only add the items if they aren't already there
							MaxTitWid = 0; // used to calculate the horizontal scroll for the lbAvl
							// Each title's pixel width is measured to find the widest, which
							// becomes the list box scroll extent.
							System.Drawing.Graphics tempGraphics = lbAvl.CreateGraphics();
							ProgressBarSetup(Selat.NAvl);
							int TempLoopVar_L = Selat.NAvl;
							for (int L = 1; L <= TempLoopVar_L; L++)
							{
								int eleNum = Selat[L];
								string Subs = Selat.Display(ref eleNum); //a little goofy, but the first all should be an Alldisp
								lbAvl.Items.Add(Subs);
								int PixLen = (int)Math.Round((decimal)tempGraphics.MeasureString(lbAvl.Items[L - 1].ToString(), lbAvl.Font).Width);
								if (PixLen > MaxTitWid)
								{
									MaxTitWid = PixLen;
								}
								ProgressBar1.Value = L;
							}
						}
					}
				}
			}
			// These run even when nothing is available, so titles, labels and scroll settings
			// always match the current table.
			SelHeadingList1();
			SetHorzScl();
			Update_Info();
			ProgressBar1.Visible = false;

			Cursor.Current = Cursors.Default;
			this.Refresh();
		}

		public void Expand(ref TreeNode Node, ref int IFullExpand)
		{
			MDGenSubs.clsPNode tempnode;
			int IF = 0;
			// One slot per level, 1-based, with room above the attribute count.
			int[] IParent_Inx = new int[Selat.NAtFlds + 1 + 1];
			tempnode = (MDGenSubs.clsPNode)PNodes[Node.Tag.ToString()];

			//This sub is called to expand a level on the treeview
			//only do the expand if is currently hasn't been carried out
			//if the tag is a leaf node or a child node, just exit
			if (tempnode.IExpanded | tempnode.Leaf)
				return;

			//if the node has children, then remove them
			//For the children, make the ynodes and add them to the pnode collection
			//the Pnode will keep track of how many children will be expanded and whether
			//or not they have been
			if (Node.GetNodeCount(false) != 0)
			{
				// Only the first child is removed, the placeholder that LoadAvl or CreateTNode put
				// there.
				PNodes.Remove(Node.FirstNode.Tag.ToString());
				Node.FirstNode.Remove();
			}
			GetParents(ref Node, ref IParent_Inx, ref IF); //IF is returned  -  node key parent indices
			// The next level is built only while the node's level is at most NHicLev; PartHier
			// receives the parent indices gathered by GetParents.
			if (IF <= Selat.NHicLev)
			{
				int nextLevel = IF + 1;
				Selat.PartHier(ref Node, ref IParent_Inx, ref nextLevel, ref IFullExpand, 1);
			}
			this.tvAvl.Refresh();
			return;
		}
		public TreeNode CreateTNode(ref TreeNode ParentNode, ref int ILev, ref int Leaf, ref int IEleNum, ref string strTitle, ref int ParentIndex)
		{
			TreeNode MyNode;
			MyNode = ParentNode.Nodes.Add(strTitle);
			MDGenSubs.clsPNode clsPNode_tempvar;
			string tagstring;
			// Only a leaf with a positive element number is tagged with that element. Other nodes,
			// including a placeholder with element 0, get a new key from TVNode_Key.
			if ((Leaf & ((IEleNum > 0) ? 1 : 0)) != 0)
			{
				tagstring = "ID" + IEleNum;
				MyNode.ImageIndex = 3;
			}
			else
			{
				TVNode_Key = TVNode_Key + 1;
				tagstring = "ID" + TVNode_Key;
				MyNode.ImageIndex = 0;
			}
			MyNode.Tag = tagstring;
			clsPNode_tempvar = CreatePNode(ref ILev, ref Leaf, ref IEleNum, ref ParentIndex, ref MyNode);
			// The PNode is stored under the node's tag. A duplicate tag makes Collection.Add
			// throw, so the key scheme must stay unique.
			PNodes.Add(clsPNode_tempvar, tagstring);
			return MyNode;
		}
		public MDGenSubs.clsPNode CreatePNode(ref int ILev, ref int Leaf, ref int IEleNum, ref int ParentIndex, ref TreeNode ParentNode)
		{
			// Plain record of level, leaf flag, element, parent index and a tree node. In
			// CreateTNode the node passed is the new node itself.
			MDGenSubs.clsPNode Cpn;
			Cpn = new MDGenSubs.clsPNode();
			Cpn.Level = ILev;
			Cpn.Leaf = (Leaf != 0) ? true : false;
			Cpn.Ele = IEleNum;
			Cpn.IExpanded = false;
			Cpn.ParentIndex = ParentIndex;
			Cpn.ParentNode = ParentNode;
			return Cpn;
		}

		public void CreateLVwTVNode(ref int ILev, ref int Leaf, ref int IEleNum, ref string ParentKey, TreeNode ParentNode, bool bAddCheck)
		{
			//This sub creates a directly added node parallel to the treeview nodes
			MDGenSubs.clsPNode CreatePNode_Temp;
			ListViewItem liNode;

			// Leaf rows show the element's attributes and are pre-checked when it is already
			// selected and bAddCheck is set. Group rows show the sort attribute for level ILev and
			// take a new key.
			if (Leaf != 0)
			{
				liNode = CreateLVItemforIEle(IEleNum);
				if (Selat.get_IseF(IEleNum) & bAddCheck)
				{
					liNode.Checked = true;
				}
				liNode.Tag = "ID" + IEleNum;
			}
			else
			{
				liNode = new ListViewItem(Selat.get_AtDesc(IEleNum, Selat.get_IAtrSrtP(ILev), 0), 0);
				LVwTVNode_Key = LVwTVNode_Key + 1;
				liNode.Tag = "ID" + LVwTVNode_Key;
			}
			AddLvItemNoCheck(lvAvlwTv, liNode);
			// The parent's "ID###" tag is parsed to a number and stored as the PNode's
			// ParentIndex.
			int tempVar = Convert.ToInt32(ParentKey.Substring(2));
			CreatePNode_Temp = CreatePNode(ref ILev, ref Leaf, ref IEleNum, ref tempVar, ref ParentNode);
			LVPnodes.Add(CreatePNode_Temp, Convert.ToString(liNode.Tag));
		}
		public void MakeLVHeading(ref int ILev, ref ListView lv)
		{
			int I;
			ColumnHeader lvNode;

			// All widths start at 0; AutoResizeColumns below sizes them to their headers.
			int[] SizFld = new int[Selat.NAtrDsp + 1]; //named for column width

			lv.Columns.Clear();
			// At the deepest sort level every display attribute gets a column; at other levels
			// there is one column for that level's sort attribute.
			if (ILev == Selat.NAtrSrt)
			{ //it's the leaf level, set up all the headers in order or display
				int TempLoopVar_N = Selat.NAtrDsp;
				for (I = 1; I <= TempLoopVar_N; I++)
				{
					lvNode = lv.Columns.Add(Selat.get_AtFldTit(Selat.get_IAtrDspP(I)), SizFld[I], HorizontalAlignment.Left);
				}
			}
			else
			{ //it's not the leaf level, set up the header for sort level
				lvNode = lv.Columns.Add(Selat.get_AtFldTit(Selat.get_IAtrSrtP(ILev)), -2, HorizontalAlignment.Left);
			}
			lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		private void Resize_Redraw()
		{
			// Skipped during Load and while a modal dialog is open.
			if (IActive != 1)
				return;

			// Margins follow the frame height. A 440-pixel frame gives Round(11.0) = 11 vertically
			// and 5 horizontally.
			int YMargin = (int)Math.Round(0.025 * frmMain.Height);
			int XMargin = YMargin / 2;

			TabStrip1.SetBounds(this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width, this.ClientRectangle.Height);
			int TabBuff = 0;
			if (TabStrip1.Controls.Count > 0)
			{
				// The frame starts below the tab headers, whose height is read from the first tab.
				TabBuff = TabStrip1.GetTabRect(0).Height;
			}

			frmMain.SetBounds(0, TabBuff, TabStrip1.Width, TabStrip1.Height - TabBuff);
			frmMain.BringToFront();
			OrgSelCtls();

			int DeltaX = 2 + Selat.IHelpOn;
			// The buttons are centred as a group of 2 + IHelpOn. With a 600-pixel frame, 69-pixel
			// buttons and a margin of 5, OK's Left is (600 − 143) / 2 = 228.
			btnOK.Left = (frmMain.Width - ((DeltaX * btnOK.Width) + (DeltaX - 1) * XMargin)) / 2;
			btnCancel.Left = btnOK.Left + btnOK.Width + XMargin;
			btnHelp.Left = btnCancel.Left + btnOK.Width + XMargin;
			ProgressBar1.Left = 0;
			ProgressBar1.Width = frmMain.Width;
			ProgressBar1.Top = 0;
			ProgressBar1.Height = YMargin;
			SetHorzScl();
		}

		private void ReOrganize()
		{
			int IRtn = default;
			int dummy = 0;
			this.SetSel(ref dummy); //SetSel() restores any previous selections to the Se array
			// HierSetup returns IRtn 1 when the order dialog was cancelled, so nothing is
			// reloaded.
			HierSetup(ref IRtn);
			if (IRtn == 1)
				return;
			// A changed organization re-lays the form and rebuilds the tree and the selected list;
			// the available pane is reloaded in either case.
			if (Selat.IChanged != 0)
			{
				SelMenuS_Resize(this, new EventArgs());
				ClearTree();
				LoadSel();
			}
			LoadAvl();
		}

		private void SetSel(ref int IRtNum) //SetSel() restores any previous selections to the Se array or puts current selections in Se
		{
			Cursor.Current = Cursors.WaitCursor;
			// Only a positive argument does work: it unloads the table and closes the form. Calls
			// with 0 just switch the wait cursor on and off.
			if (IRtNum > 0)
			{ //this means called from Cancel, signifying OK not clicked, no need to readfilter the array
				int Unlo = 0;
				Selat.Unload_Renamed(ref Unlo); //this Sub unloads the table
				Close();
			}
			Cursor.Current = Cursors.Default;
		}

		private void SetHorzScl()
		{
			if (IActive == 0)
				return;
			// List boxes scroll out to the widest measured title.
			if (Selat.ILVAvail == 0)
			{
				lbSel.HorizontalExtent = MaxTitWid;
			}
			if ((Selat.IHierOn == 0) & (Selat.ILVAvail == 0))
			{
				lbAvl.HorizontalExtent = MaxTitWid;
			}
			else
			{
				// In tree modes there is no extent to set, so focus goes to the pane the user
				// works in.
				if (Selat.ISepNodesLeaves != 0)
				{
					lvAvlwTv.Focus();
				}
				else
				{
					tvAvl.Focus();
				}
			}
			this.Refresh();
		}

		private void Update_Info()
		{
			string Plrl;

			// Each count is paired with the singular or plural of Desc.
			string TrmPs = MDGenSubs.GSubs.SingPlrl(Selat.Desc, Selat.NElmt);
			Plrl = MDGenSubs.GSubs.SingPlrl(Selat.Desc, Selat.NAvl);
			string dPlrl = MDGenSubs.GSubs.SingPlrl(Selat.Desc, Nse);

			if (Selat.NAvl < Selat.NElmt)
			{
				// Str puts a leading space on positive numbers, so 12 shows as "Current Subset: 12
				// …". The subset label and Display All are enabled only while fewer than all
				// elements are available.
				Label1.Text = "Current Subset:" + Microsoft.VisualBasic.Conversion.Str(Selat.NAvl) + " " + Plrl;
				Label1.Visible = true;
				cmdDspAll.Enabled = true;
			}
			else
			{
				Label1.Text = "";
				Label1.Visible = false;
				cmdDspAll.Enabled = false;
			}
			Label3.Text = Microsoft.VisualBasic.Conversion.Str(Selat.NElmt) + " " + TrmPs + " Available";
			Label2.Text = Microsoft.VisualBasic.Conversion.Str(Nse) + " " + dPlrl + " Selected";

		}

		private void HierSetup(ref int IRtn)
		{
			// if OK clicked
			int ICancel;
			frmTitOrderF WithASrItm4 = new frmTitOrderF();
			// IRtn defaults to 1 (cancelled) and becomes 0 only when the order dialog returns
			// ICancel 0.
			IRtn = 1;
			IActive = 0;
			WithASrItm4.Selat = this.Selat;
			WithASrItm4.ShowDialog();
			ICancel = WithASrItm4.ICancel;
			IActive = 1;
			if (ICancel != 0)
				return; // means cancel was clicked
			IRtn = 0;

		}

		public void SelHeadingList1()
		{
			// Shows the tree (with the side list in separate mode) or the flat control, and sets
			// the title to match.
			if (Selat.IHierOn != 0)
			{
				this.Text = "Hierarchical " + Selat.Desc + " Selection Menu";
				this.tvAvl.Visible = true;

				this.tvAvl.Refresh();
				lbAvl.Visible = false;
				lvAvl.Visible = false;
				if (Selat.ISepNodesLeaves != 0)
				{
					Label4.Visible = true;
					Label5.Visible = true;
					lvAvlwTv.Visible = true;
					lvAvlwTv.Refresh();
				}
			}
			else
			{
				this.Text = Selat.Desc + " Selection Menu";
				Label4.Visible = false;
				Label5.Visible = false;
				lvAvlwTv.Visible = false;
				this.tvAvl.Visible = false;
				if (Selat.ILVAvail != 0)
				{
					lvAvl.Visible = true;
				}
				else
				{
					lbAvl.Visible = true;
				}
			}
			this.Refresh();
		}

		public void SelectNode(ref TreeNode Node, ref int IAndSiblings, ref int N)
		{
			MDGenSubs.clsPNode tNode;
			// Only the top call (IAndSiblings 0) opens and closes the update block; recursive
			// calls for children and siblings pass 1.
			if (IAndSiblings == 0)
			{
				if (Selat.ILVAvail != 0)
				{
					lvSel.BeginUpdate();
				}
				else
				{
					lbSel.BeginUpdate();
				}
				IBeginUpdate = 1;
			}
			SelMenuS tempVar = this;
			TreeNode tempRefParam = Node;
			int tempRefParam2 = 1;
			// IFullExpand 1 asks Expand to build every level under the node before it is walked.
			tempVar.Expand(ref tempRefParam, ref tempRefParam2);
			Node = tempRefParam;
			tNode = (MDGenSubs.clsPNode)PNodes[Node.Tag.ToString()];

			// A leaf is added at N, which AddSelection then advances so later leaves follow in
			// order.
			if (tNode.Leaf)
			{
				AddSelection(ref tNode.Ele, ref N, true);
			}
			else if (Node.GetNodeCount(false) != 0)
			{
				SelMenuS tempVar2 = this;
				TreeNode tempRefParam3 = Node.FirstNode;
				int tempRefParam4 = 1;
				tempVar2.SelectNode(ref tempRefParam3, ref tempRefParam4, ref N);

			}
			else if (Selat.ISepNodesLeaves != 0)
			{
				if (!(Node.Equals(NodeLast)))
				{
					Selat.LoadlvAvlwTv(ref Node);
				}
				int tempRefParam5 = 1;
				this.SelectLVwTV(ref N, ref tempRefParam5);
			}
			if (IAndSiblings == 0)
			{
				if (Selat.ILVAvail != 0)
				{
					lvSel.EndUpdate();
				}
				else
				{
					lbSel.EndUpdate();
				}
				IBeginUpdate = 0;
			}
			// Called with IAndSiblings set, each node passes on to its next sibling after itself.
			if ((IAndSiblings & ((Node.NextNode != null) ? 1 : 0)) != 0)
			{
				// recursively call selectnode for the sibling
				TreeNode tempRefParam6 = Node.NextNode;
				int tempRefParam7 = 1;
				this.SelectNode(ref tempRefParam6, ref tempRefParam7, ref N);
			}
		}
		public void ClearTree()
		{
			// A new collection drops every PNode, matching the emptied tree; NodeLast is cleared
			// because its node is gone.
			PNodes = null;
			PNodes = new Microsoft.VisualBasic.Collection();
			NodeLast = null;
			this.tvAvl.Nodes.Clear();
			this.lbAvl.Items.Clear();
			this.lvAvl.Items.Clear();
		}
		public void InitTab()
		{
			// The tooltips use the table's plural description.
			ClearTree();
			string PluralDesc;
			string desc = Selat.Desc;
			PluralDesc = MDGenSubs.GSubs.Plrl(ref desc);
			ToolTip1.SetToolTip(lbSel, "Selected " + PluralDesc);
			ToolTip1.SetToolTip(lvSel, "Selected " + PluralDesc);

			ToolTip1.SetToolTip(cmdSel, "Select/Deselect Checked " + PluralDesc);
			ToolTip1.SetToolTip(cmdSelAll, "Select/Deselect All " + PluralDesc);
			ToolTip1.SetToolTip(cmdSrch, "Subset Available " + PluralDesc);
			ToolTip1.SetToolTip(cmdCur, "Subset to Currently Selected " + PluralDesc);
			ToolTip1.SetToolTip(cmdDspAll, "Display All Available " + PluralDesc);
			OrgSelCtls();
		}

		public void LoadSel()
		{
			//Load the main Sel list box
			int I;
			// The selected control is rebuilt from Ise positions 1 to Nse, in order.
			if (Selat.ILVAvail == 0)
			{
				lbSel.Items.Clear();
				int TempLoopVar_I = this.Nse;
				for (I = 1; I <= TempLoopVar_I; I++)
				{
					int eleNum = this[I];
					lbSel.Items.Add(Selat.Display(ref eleNum));
				}
				SetHorzScl();
				this.lbSel.Refresh();
			}
			else
			{
				lvSel.Items.Clear();
				int temp = Selat.NAtrSrt;
				ListView tempFormObj = this.lvSel;
				MakeLVHeading(ref temp, ref tempFormObj);
				this.lvSel = tempFormObj;
				if (this.Nse > 0)
				{
					ListViewItem[] lItems = new ListViewItem[this.Nse - 1 + 1];
					int TempLoopVar_I2 = this.Nse;
					for (I = 1; I <= TempLoopVar_I2; I++)
					{
						lItems[I - 1] = CreateLVItemforIEle(this[I]);
					}
					AddLvItemsNoCheck(lvSel, lItems);
				}
			}
		}

		public void AddLvItemsNoCheck(ListView lv, System.Windows.Forms.ListViewItem[] lItems)
		{
			// Check handlers are muted while rows are added, so rows that arrive checked do not
			// count as user checks.
			bAddCheckHandle = false;
			lv.Items.AddRange(lItems);
			lv.SmallImageList = ImageList1;
			lv.LargeImageList = new ImageList();
			lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			bAddCheckHandle = true;
		}
		public void AddLvItemNoCheck(ListView lv, System.Windows.Forms.ListViewItem lItem)
		{
			// Same muting of the check handlers for a single row.
			bAddCheckHandle = false;
			lv.Items.Add(lItem);
			bAddCheckHandle = true;
		}



		public void SelAllButton()
		{
			int N, I;

			if (Selat.NAvl == 0)
				return;
			Cursor.Current = Cursors.WaitCursor;
			// Remove all: clears every selection and the selected control, then refreshes the
			// available pane so its checks match.
			if (ISelMode == 1)
			{
				Selat.SetZeroSel();
				if (Selat.ILVAvail != 0)
				{
					lvSel.Items.Clear();
				}
				else
				{
					lbSel.Items.Clear();
				}
				// In separate-pane mode only the side list for the current node is reloaded. Flat
				// list views are cleared first so LoadAvl rebuilds them without checks.
				if ((Selat.IHierOn & Selat.ISepNodesLeaves) != 0)
				{
					if (tvAvl.SelectedNode != null)
					{
						TreeNode selNode = tvAvl.SelectedNode;
						Selat.LoadlvAvlwTv(ref selNode);
						tvAvl.SelectedNode = selNode;
					}
				}
				else if (Selat.ILVAvail != 0)
				{
					lvAvl.Items.Clear();
					LoadAvl();
				}
				else
				{
					LoadAvl();
				}
			}
			else if (ISelMode == 0)
			{
				N = Nse + 1;
				// NElmt + 1 is the root's tag key. A selected tree node replaces it with its own
				// tag number, so the root counts as "select everything".
				I = Selat.NElmt + 1;
				if (tvAvl.SelectedNode != null)
				{
					I = System.Convert.ToInt32(tvAvl.SelectedNode.Tag.ToString().Substring(2));
				}
				// A selected non-root node in separate-pane mode selects its subtree and reloads
				// its side list.
				if ((Selat.IHierOn & Selat.ISepNodesLeaves & ((I != Selat.NElmt + 1) ? 1 : 0)) != 0)
				{
					TreeNode selNode = tvAvl.SelectedNode;
					int iAndSiblings = 0;
					this.SelectNode(ref selNode, ref iAndSiblings, ref N);
					tvAvl.SelectedNode = selNode;
					selNode = tvAvl.SelectedNode;
					Selat.LoadlvAvlwTv(ref selNode);
					tvAvl.SelectedNode = selNode;
				}
				else if (Selat.ILVAvail != 0)
				{
					// Otherwise the selection is replaced by every available element, in available
					// order.
					lvSel.Items.Clear();
					Selat.SetZeroSel();
					if (IBeginUpdate == 0)
					{
						lvSel.BeginUpdate();
					}
					ListViewItem[] lItems = new ListViewItem[Selat.NAvl - 1 + 1];
					int TempLoopVar_I = Selat.NAvl;
					for (I = 1; I <= TempLoopVar_I; I++)
					{
						lItems[I - 1] = CreateLVItemforIEle(Selat[I]);
						Selat.AddSel(Selat[I], I);
					}
					AddLvItemsNoCheck(lvSel, lItems);
					Nse = Selat.NAvl;
					if (IBeginUpdate == 0)
					{
						lvSel.EndUpdate();
					}
				}
				else
				{
					lbSel.Items.Clear();
					Selat.SetZeroSel();
					int TempLoopVar_I2 = Selat.NAvl;
					for (I = 1; I <= TempLoopVar_I2; I++)
					{
						int eleNum = Selat[I];
						lbSel.Items.Insert(I - 1, Selat.Display(ref eleNum));
						Selat.AddSel(Selat[I], Nse + 1);
					}
					Nse = Selat.NAvl;
				}
			}
			Update_Info();

			Cursor.Current = Cursors.Default;
		}

		public void SelButton_NoCheck()
		{
			// The check handlers are muted around SelButton because SelButton itself changes
			// checkboxes.
			bAddCheckHandle= false;
			SelButton();
			bAddCheckHandle = true;
		}

		public void SelButton()
		{
			//This caluses fires off either the Sel or Remove from lbAvl OR takes current checked
			//items from the treeview and adds them to the lb
			//If moves in lbSel are implimented, SelMenuS_Load needs to be changed so it fills the Sel arrays
			MDGenSubs.clsPNode tempnode;
			IMouseDown = 0;

			Cursor.Current = Cursors.WaitCursor;

			int Pos = default;
			if (ISelMode == 1)
			{ //Select mode equals removing from the lb
				if (Selat.ILVAvail == 0)
				{
					int I;
					int TempLoopVar_I = lbSel.Items.Count;
					// Rows are walked from the bottom so removing one does not shift the rows
					// still to visit; RemSel takes the same 1-based index.
					for (I = TempLoopVar_I; I >= 1; I--)
					{
						if (lbSel.GetSelected(I - 1))
						{
							lbSel.Items.RemoveAt(I - 1);
							Selat.RemSel(I);
						}
					}
				}
				else
				{
					int I;
					ListViewItem lItem = new System.Windows.Forms.ListViewItem();
					int TempLoopVar_I2 = Nse;
					for (I = TempLoopVar_I2; I >= 1; I--)
					{
						// A row is removed when it is checked or highlighted.
						if (lvSel.Items[I - 1].Checked | lvSel.Items[I - 1].Selected)
						{
							lvSel.Items[I - 1].Remove();
							Selat.RemSel(I);
						}
					}
					bAddCheckHandle = false;
					if (Selat.IHierOn != 0)
					{
						//taking care of the checkbox existance next to a child
						if (Selat.ISepNodesLeaves != 0)
						{
							int pos = 0;
							foreach (var currentLItem in lvAvlwTv.Items)
							{
								lItem = (ListViewItem)(currentLItem);
								// Only tags within 1 to NElmt name elements; group keys are
								// larger, so group rows are never unchecked.
								pos = System.Convert.ToInt32(lItem.Tag.ToString().Substring(2));

								//take care of pointers to ltr variables
								if (pos > 0 & pos <= Selat.NElmt)
									if (Selat.get_IseF(pos) == false)
									{
										lItem.Checked = false;

									}
							}
						}
					}
					else
					{
						//taking care of the checks
						int N = Selat.NAvl;
						// Flat view: rows whose element is no longer selected are unchecked.
						for (I = 1; I <= N; I++)
						{
							if (Selat.get_IseF(Selat[I]) == false)
							{
								lvAvl.Items[I - 1].Checked = false;
							}
						}
					}
					bAddCheckHandle = true;
				}
			}
			else if (ISelMode == 0)
			{ //this is a select mode 'active' state
				// New items go before the last highlighted selection, or at the end when none is
				// highlighted.
				GetSelAddPos(ref Pos); //pos is the position where the new items should be placed
				if (Selat.IHierOn == 1)
				{
					// With no tree node selected, the checked or highlighted rows of the side list
					// are used.
					if ((Selat.ISepNodesLeaves & ((tvAvl.SelectedNode == null) ? 1 : 0)) != 0)
					{
						int tempRefParam = 0;
						SelectLVwTV(ref Pos, ref tempRefParam);
					}
					else if (tvAvl.SelectedNode != null)
					{
						tempnode = (MDGenSubs.clsPNode)PNodes[tvAvl.SelectedNode.Tag.ToString()];
						// A group node whose tag number is 1 is handled as select-all.
						if (!tempnode.Leaf & System.Convert.ToInt32(tvAvl.SelectedNode.Tag.ToString().Substring(2)) == 1)
						{
							SelAllButton();
						}
						else
						{
							//This goes through all the leaves of the selected node, calling addselection for 
							//each recursively until all siblings are done.
							TreeNode tempRefParam2 = tvAvl.SelectedNode;
							int tempRefParam3 = 0;
							SelectNode(ref tempRefParam2, ref tempRefParam3, ref Pos);
							tvAvl.SelectedNode = tempRefParam2;
							if (Selat.ISepNodesLeaves != 0)
							{
								tempRefParam2 = tvAvl.SelectedNode;
								Selat.LoadlvAvlwTv(ref tempRefParam2);
								tvAvl.SelectedNode = tempRefParam2;
							}
						}
					}
				}
				else
				{
					// Flat mode: the checked or highlighted available elements are collected into
					// a 1-based array and added in one call, skipping duplicates.
					int[] tmpSel = new int[Selat.NAvl + 1];
					int NSel = 0;
					int TempLoopVar_I3 = Selat.NAvl;
					for (int I = 1; I <= TempLoopVar_I3; I++)
					{
						if (AvailEleSel(ref I))
						{
							NSel = NSel + 1;
							tmpSel[NSel] = Selat[I];
						}
					}
					AddSelections(ref tmpSel, NSel, ref Pos, true);
				}
			}
			Update_Info();

			Cursor.Current = Cursors.Default;
		}
		public void GetParents(ref TreeNode Node, ref int[] IParent_Inx, ref int ILevel)
		{
			TreeNode ivNode = Node;
			MDGenSubs.clsPNode tempnode = (MDGenSubs.clsPNode)PNodes[ivNode.Tag.ToString()];

			//This sub fishes out the level and appropriate lower level indices up the hierarchy
			ILevel = tempnode.Level;
			IParent_Inx[ILevel] = tempnode.ParentIndex;

			while (tempnode.Level > 1)
			{
				ivNode = ivNode.Parent;
				tempnode = (MDGenSubs.clsPNode)PNodes[ivNode.Tag.ToString()];
				IParent_Inx[tempnode.Level] = tempnode.ParentIndex;
			}
		}
		public void SetLastNode(ref TreeNode Node)
		{
			//This sub set the last node hilite up 1 level, so we aren't always hilited
			//This only matters when the hierarchy and leaves are displayed seperately
			//in 2 different panes
			MDGenSubs.clsPNode tempNode;
			// In separate-pane mode, the previously remembered node is collapsed and the new one
			// expanded when they sit at the deepest level NHicLev, and its leaves go to the side
			// list.
			if (Selat.ISepNodesLeaves != 0)
			{
				if (NodeLast != null)
				{
					tempNode = (MDGenSubs.clsPNode)PNodes[(NodeLast.Tag)];
					if (tempNode.Level == Selat.NHicLev)
					{
						NodeLast.Collapse();
					}
				}
				tempNode = (MDGenSubs.clsPNode)PNodes[Node.Tag.ToString()];
				if (tempNode.Level == Selat.NHicLev)
				{
					Node.Expand();
				}
				Selat.LoadlvAvlwTv(ref Node);
			}
			// The node is always selected in the tree and remembered as NodeLast.
			tvAvl.SelectedNode = Node;
			NodeLast = Node;
		}
		public void SelectLVwTVItem(ref ListViewItem lItem, ref int N) //adds all the leaves pertaining to a parent
		{
			TreeNode Node;
			TreeNode NextNode;
			// Side-list PNodes are looked up by the row's tag in LVPnodes.
			MDGenSubs.clsPNode tNode = (MDGenSubs.clsPNode)LVPnodes[lItem.Tag];
			if (tNode.Leaf)
			{//the node is a leaf node, just add it 
				AddSelection(ref tNode.Ele, ref N, true);
			}
			else
			{//it's a parent
				// For a group row, the stored tree node's children are scanned for the one with
				// the same element. The loop runs Count − 1 times, so without a match it ends on
				// the last child. That child's subtree is then selected.
				Node = tNode.ParentNode;
				NextNode = Node.FirstNode;
				int I;
				int TempLoopVar_I = (Node.GetNodeCount(false) - 1);
				MDGenSubs.clsPNode childNode;
				for (I = 1; I <= TempLoopVar_I; I++)
				{
					childNode = (MDGenSubs.clsPNode)PNodes[NextNode.Tag.ToString()];
					if (childNode.Ele == tNode.Ele)
					{
						break;
					}
					NextNode = NextNode.NextNode;
				}
				int tempRefParam = 0;
				SelectNode(ref NextNode, ref tempRefParam, ref N);
				Selat.LoadlvAvlwTv(ref Node);
			}
		}

		public void SelectLVwTV(ref int N, ref int ISelAll) //Select all the things that are visible in the LVwTV
		{ //This Sub selects the current set of nodes
			ListViewItem vLItem;
			int[] SelArr = new int[lvAvlwTv.Items.Count + 1];
			MDGenSubs.clsPNode childNode;
			int ArrPos = 0;

			// Select-all: group rows are selected one by one and leaves are gathered. The leaves
			// are added in one call at the end, after the groups.
			if (ISelAll != 0)
			{ //mark this node and every child adds only the leafs
				foreach (var currentLItem2 in lvAvlwTv.Items)
				{
					vLItem = (ListViewItem)(currentLItem2);
					childNode = (MDGenSubs.clsPNode)LVPnodes[vLItem.Tag.ToString()];
					if (childNode.Leaf)
					{
						ArrPos = ArrPos + 1;
						SelArr[ArrPos] = childNode.Ele;
					}
					else
					{//select each item individually so higher nodes in the treeview don't get 'tagged'
						SelectLVwTVItem(ref vLItem, ref N);
					}
				}
				AddSelections(ref SelArr, ArrPos, ref N, true); //pass back the positions and array
			}
			else if (IDragAvl == 0)
			{//select all the currently checked items
				// Without a drag, every checked or highlighted row is selected and then checked.
				foreach (var currentLItem3 in lvAvlwTv.Items)
				{
					vLItem = (ListViewItem)(currentLItem3);
					if (vLItem.Checked | vLItem.Selected)
					{
						SelectLVwTVItem(ref vLItem, ref N);
						vLItem.Checked = true;
					}
				}
			}
			else
			{
				// During a drag only highlighted rows count.
				foreach (var currentLItem4 in lvAvlwTv.Items)
				{
					vLItem = (ListViewItem)(currentLItem4);
					if (vLItem.Selected)
					{
						vLItem.Checked = true;
						SelectLVwTVItem(ref vLItem, ref N); //to check out the nodes and leaves both that are checked
					}
				}
			}
		}

		public void OrgSelCtls()
		{
			int YMargin = (int)Math.Round(0.025 * frmMain.Height);
			int XMargin = YMargin / 2;

			btnOK.Top = (int)Math.Round((double)(frmMain.Height - (1.5 * btnOK.Height)));
			btnCancel.Top = btnOK.Top;
			btnHelp.Top = btnOK.Top;
			frmMid.Top = YMargin;
			// The middle panel is centred unless the user dragged it. In separate-pane mode it
			// sits at 2(W − w)/(2 + ISepNodesLeaves); with W 600, w 80 and a flag of 1 that is
			// 346, against 260 when centred.
			if (IFrm2Set == 0)
			{
				frmMid.Left = (frmMain.Width - frmMid.Width) / 2;

				if ((Selat.IHierOn & Selat.ISepNodesLeaves) != 0)
				{
					frmMid.Left = 2 * (frmMain.Width - frmMid.Width) / (2 + Selat.ISepNodesLeaves);
				}
			}
			frmAvl.Left = XMargin;
			frmAvl.Top = YMargin;
			// The available frame fills the space left of the middle panel; the lists fill it
			// below the subset label and above the count label.
			frmAvl.Width = frmMid.Left - (2 * XMargin);
			frmAvl.Height = frmMain.Height - (frmAvl.Top + 2 * btnOK.Height);
			frmMid.Height = frmAvl.Height;
			Label1.Top = 0;
			Label1.Left = 0;
			Label1.Width = frmAvl.Width;
			lvAvl.Top = Label1.Height;
			lvAvl.Left = 0;
			lvAvl.Width = frmAvl.Width;
			lvAvl.Height = frmAvl.Height - (Label1.Height + Label3.Height);
			lbAvl.Top = Label1.Height;
			lbAvl.Left = 0;
			lbAvl.Width = frmAvl.Width;
			lbAvl.Height = frmAvl.Height - (Label1.Height + Label3.Height);
			if (Selat.IHierOn == 0)
			{ //make sure the right side of the display is on
				if (Selat.ILVAvail != 0)
				{
					lvAvl.Visible = true;
					lbAvl.Visible = false;
				}
				else
				{
					lvAvl.Visible = false;
					lbAvl.Visible = true;
				}
			}
			tvAvl.Top = lbAvl.Top;
			tvAvl.Left = lbAvl.Left;
			if ((Selat.IHierOn == 0) | (Selat.ISepNodesLeaves == 0))
			{
				Splt.Visible = false;
				tvAvl.Width = lbAvl.Width;
				tvAvl.Height = lbAvl.Height;
				lvAvlwTv.Visible = false;
				Label4.Visible = false;
				Label5.Visible = false;
			}
			else
			{
				Splt.Visible = true;
				// When neither the panel nor the splitter has been dragged, the tree takes half
				// the width. Otherwise the splitter is kept left of the middle panel and the tree
				// width follows it.
				if (ISplt2Set == 0 & IFrm2Set == 0)
				{ //splitbar in both left and right splits
					tvAvl.Width = lbAvl.Width / 2;
					Splt.Left = tvAvl.Left + tvAvl.Width;
				}
				else
				{
					if (frmMid.Left < tvAvl.Left + tvAvl.Width)
					{
						Splt.Left = frmMid.Left - (tvAvl.Left + Splt.Width);
					}
					tvAvl.Width = Splt.Left - tvAvl.Left;
				}
				tvAvl.Height = lbAvl.Height;
				Splt.Width = XMargin;
				Splt.Height = tvAvl.Height;
				Splt.Top = tvAvl.Top;
				lvAvlwTv.Top = lbAvl.Top;
				lvAvlwTv.Left = tvAvl.Left + tvAvl.Width + Splt.Width;
				lvAvlwTv.Width = frmAvl.Width - (tvAvl.Width + Splt.Width);
				lvAvlwTv.Height = lbAvl.Height;
				lvAvlwTv.Visible = true;
				Label4.Top = 0;
				Label4.Left = lvAvlwTv.Left;
				Label4.Width = lvAvlwTv.Width;
				Label4.Visible = true;
				Label5.Left = lvAvlwTv.Left;
				Label5.Top = frmAvl.Height - Label5.Height;
				Label5.Width = lvAvlwTv.Width;
				Label5.Visible = true;
			}
			Label3.Left = 0;
			Label3.Top = frmAvl.Height - Label3.Height;
			Label3.Width = tvAvl.Width;
			// The selected frame takes the rest of the width to the right of the middle panel, and
			// its controls copy the tree's top, left and height.
			frmSel.Left = frmMid.Left + frmMid.Width + XMargin;
			frmSel.Top = YMargin;
			frmSel.Width = Math.Abs(frmMain.Width - (frmAvl.Width + frmMid.Width + (4 * XMargin)));
			frmSel.Height = frmAvl.Height;
			lbSel.Top = tvAvl.Top;
			lbSel.Left = tvAvl.Left;
			lbSel.Width = frmSel.Width;
			lbSel.Height = tvAvl.Height;
			lvSel.Top = tvAvl.Top;
			lvSel.Left = tvAvl.Left;
			lvSel.Width = frmSel.Width;
			lvSel.Height = tvAvl.Height;
			if (Selat.ILVAvail != 0)
			{
				lvSel.Visible = true;
				lbSel.Visible = false;
			}
			else
			{
				lvSel.Visible = false;
				lbSel.Visible = true;
			}
			Label2.Left = lbSel.Left;
			Label2.Top = Label3.Top;
			Label2.Width = frmSel.Width;
			Label2.Height = Label3.Height;
			this.Refresh();
		}

		public bool AvailEleSel(ref int IEle)
		{
			bool functionReturnValue;
			// Checks either the check or highlight to determine if the available
			// item should be selected.  depends on if it's a listview or listbox
			if (Selat.ILVAvail != 0)
			{
				// Returns the row's check state. A highlighted unchecked row is checked here; with
				// bAddCheckHandle true that fires lvAvl_ItemCheck, which adds the element, so such
				// rows are selected through the handler and not through the return value.
				if (IDragAvl == 0)
				{ //means the current cursor isn't on something being dragged from lbsel
					functionReturnValue = lvAvl.Items[IEle - 1].Checked;
					if (functionReturnValue == false)
					{
						if (lvAvl.Items[IEle - 1].Selected)
						{
							lvAvl.Items[IEle - 1].Checked = true;
						}
					}
				}
				else
				{
					// During a drag the result is always false; highlighted rows are checked and,
					// when handlers are active, selected through lvAvl_ItemCheck.
					functionReturnValue = false; //don't want a message box added because of a drag
					if (lvAvl.Items[IEle - 1].Selected)
					{
						lvAvl.Items[IEle - 1].Checked = true;
					}
				}
			}
			else
			{
				functionReturnValue = lbAvl.GetSelected(IEle - 1);
			}
			return functionReturnValue;
		}

		public void GetSelAddPos(ref int N)
		{
			// Defaults to Nse + 1 (append). Otherwise the last highlighted row's 1-based index
			// wins: with Nse 5 and rows 2 and 4 highlighted, N is 4 and new items go in before the
			// old fourth row.
			N = Nse + 1;
			int I;
			//Pos is the position where the new selections should be added
			if (Selat.ILVAvail != 0)
			{
				int TempLoopVar_I = Nse;
				for (I = 1; I <= TempLoopVar_I; I++)
				{
					if (lvSel.Items[I - 1].Selected)
						N = I;
				}
			}
			else
			{
				int TempLoopVar_I2 = Nse;
				for (I = 1; I <= TempLoopVar_I2; I++)
				{
					if (lbSel.GetSelected(I - 1))
						N = I;
				}
			}
		}

		public ListViewItem CreateLVItemforIEle(int IEle)
		{
			ListViewItem functionReturnValue;
			// The first column shows display attribute 1, with image 3 as the element icon.
			int dspPos = Selat.get_IAtrDspP(1);
			functionReturnValue = new ListViewItem(Selat.GetAtDesc(ref IEle, ref dspPos), 3);
			dspPos = Selat.get_IAtrDspP(1);
			functionReturnValue.Text = Selat.GetAtDesc(ref IEle, ref dspPos);
			int TempLoopVar_J = Selat.NAtrDsp;

			for (J = 2; J <= TempLoopVar_J; J++)

			{
				//if at a path field in the export set
				if (Selat.get_IAtrDspP(J) > Selat.NAtFlds)
				{
					functionReturnValue.SubItems.Add(Selat.FullName(ref IEle));
				}
				else
				{
					dspPos = Selat.get_IAtrDspP(J);
					functionReturnValue.SubItems.Add(Selat.GetAtDesc(ref IEle, ref dspPos));
				}
			}
			functionReturnValue.Tag = "ID" + IEle;
			functionReturnValue.Checked = false; //some hidden setting causes lItem.Checked to be valued
			return functionReturnValue;
		}

		public void AddSelection(ref int IEle, ref int N, bool bChk)
		{
			if (bChk)
			{// if this flag not set, all duplicate checks will be ignored
				// With bChk set, an element already selected is skipped and N is not advanced.
				if (Selat.get_IseF(IEle))
				{//if it's already in the list, exit sub immediately
					return;
				}
			}
			if (Selat.ILVAvail != 0)
			{
				bAddCheckHandle = false;

				// N is kept within 1 to Count + 1.
				if (N > lvSel.Items.Count + 1)
				{
					N = lvSel.Items.Count + 1;
				}
				// The first selection (Nse 0) sets up the columns.
				if (Nse == 0)
				{ //call the Makehead sub, only do this once per load
					int temp = Selat.NAtrSrt;
					ListView tempFormObj = this.lvSel;
					MakeLVHeading(ref temp, ref tempFormObj);
					this.lvSel = tempFormObj;
				}
				lItem = CreateLVItemforIEle(IEle);
				lvSel.Items.Insert(N - 1, lItem);
				lvSel.SmallImageList = ImageList1;
				lvSel.LargeImageList = new ImageList();
				if (lvSel.Items[N - 1].Checked)
				{
					lvSel.Items[N - 1].Checked = false;
				}
				lvSel.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
				bAddCheckHandle = true;
			}
			else
			{
				lbSel.Items.Insert(N - 1, Selat.Display(ref IEle));
			}
			// The selection is recorded at position N, then N moves one on so the next call
			// inserts after this one.
			Selat.AddSel(IEle, N);
			N = N + 1;
		}
		public void AddSelections(ref int[] IEles, int NEles, ref int IPos, bool bChk)
		{
			int I;
			if (Selat.ILVAvail != 0)
			{
				bAddCheckHandle = false;
				if (IBeginUpdate == 0)
				{
					lvSel.BeginUpdate();
				}
				if (Nse == 0)
				{ //call the Makehead sub, only do this once per load
					int temp = Selat.NAtrSrt;
					ListView tempFormObj = this.lvSel;
					MakeLVHeading(ref temp, ref tempFormObj);

					this.lvSel = tempFormObj;
				}
				int TempLoopVar_I = NEles;
				for (I = 1; I <= TempLoopVar_I; I++)
				{
					//dont' load something that's already been loaded
					//unless checking was turned off
					if (bChk && Selat.get_IseF(IEles[I]))
						continue;
					if (IPos > lvSel.Items.Count + 1)
					{
						IPos = lvSel.Items.Count + 1;
					}
					lItem = CreateLVItemforIEle(IEles[I]);
					lvSel.Items.Insert(IPos - 1, lItem);
					Selat.AddSel(IEles[I], IPos);
					IPos = IPos + 1;
				}
				lvSel.SmallImageList = ImageList1;
				lvSel.LargeImageList = new ImageList();
				if (IBeginUpdate == 0)
					lvSel.EndUpdate();
				lvSel.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
				bAddCheckHandle = true;
			}
			else
			{
				int TempLoopVar_I2 = NEles;
				for (I = 1; I <= TempLoopVar_I2; I++)
				{
					if (bChk && Selat.get_IseF(IEles[I]))
						continue;
					lbSel.Items.Insert(IPos - 1, Selat.Display(ref IEles[I]));
					Selat.AddSel(IEles[I], IPos);
					IPos = IPos + 1;
				}
			}
		}

		public void PrintAvail()
		{
			Cursor.Current = Cursors.WaitCursor;
			// With nothing available the user gets a message.
			if (Selat.NAvl <= 0)
			{
				Interaction.MsgBox("No Selections are available.", MsgBoxStyle.Information, "No Selections.");
			}
			else
			{
				string OutPutStr;
				int I;
				if (Selat.IHierOn != 0)
				{
					if (tvAvl.Nodes.Count > 0)
					{
						TreeNode Node = tvAvl.Nodes[0];
					}
				}
				else if (Selat.ILVAvail != 0)
				{
					if (lvAvl.Items.Count > 0)
					{
					}
				}
				else
				{
					if (lbAvl.Items.Count > 0)
					{
						int TempLoopVar_I = Selat.NAvl;
						for (I = 1; I <= TempLoopVar_I; I++)
						{
							int eleNum = Selat[I];
							OutPutStr = Selat.Display(ref eleNum);
						}
					}
				}
				Cursor.Current = Cursors.Default;
			}

		}
		public void ProgressBarSetup(int N)
		{
			ProgressBar1.Minimum = 0;
			// LoadAvl sets Value to the 1-based row count, so the maximum is the number of rows.
			ProgressBar1.Maximum = N;
			ProgressBar1.Value = 0;
			ProgressBar1.Visible = true;
		}

		public int Nse //This property holds the number of items currently Selected from the Selat.Sarray
		{
			get
			{
				// Forwards to the current table, so the count follows Selat when the tab changes.
				return Selat.Nse;
			}
			set
			{
				Selat.Nse = value;
			}
		}

		/// <summary>
		/// Maps a 1-based selection position to its element number in the current table; this[1] is
		/// the first selected element.
		/// </summary>
		[IndexerName("Ise")]
		public int this[int I] //overloaded version of Selat.Se Array
		{
			get
			{
				return Selat.get_Ise(I);
			}
			set
			{
				Selat.set_Ise(I, value);
			}
		}

		public clsETEleTab SetupSelectOrSubsetET() //This sub creates a cutdown version of the ET to use in the SelMenu
		{
			Cursor.Current = Cursors.WaitCursor;

			clsETEleTab Temp = new clsETEleTab();
			Temp.IDBTyp = Selat.IDBTyp;
			Temp.bDateTrunc = Selat.bDateTrunc;
			Temp.bMDAD = true;

			// A view of deleted rows becomes the table that the chosen rows are imported into.
			System.Data.DataView tempDv = new System.Data.DataView(Selat.DT, null, null, System.Data.DataViewRowState.Deleted);
			System.Data.DataTable dt = tempDv.ToTable();


			// The selected elements are copied in selected order, or every available element when
			// nothing is selected. Element numbers are 1-based and DV rows 0-based, so element 7
			// reads DV[6].
			if (Selat.Nse > 0)
			{
				int TempLoopVar_J = Selat.Nse;
				for (int j = 1; j <= TempLoopVar_J; j++)
				{
					dt.ImportRow(Selat.DV[Selat.get_Ise(j) - 1].Row);
				}
			}
			else
			{
				int TempLoopVar_J2 = Selat.NAvl;
				for (int j = 1; j <= TempLoopVar_J2; j++)
				{
					dt.ImportRow(Selat.DV[Selat[j] - 1].Row);
				}
			}
			// The cut-down table reuses the source table's connection, description, index, title
			// and attribute settings.
			Temp.TabSetup(ref Selat.cnn, ref dt, "", ref Selat.Desc, ref Selat.IdxFld, ref Selat.NTitFlds, ref Selat.TitFlds, ref Selat.NAtFlds, ref Selat.mAtFldTit, ref Selat.mDspOnly, ref Selat.IAtrFldPosinTab);

			Cursor.Current = Cursors.Default;

			return Temp;
		}
		void Drag_Enter(DragEventArgs e)
		{
			// Text data is copied, anything else is moved.
			if (e.Data.GetDataPresent(DataFormats.Text))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.Move;
			}
		}
		private void ProgressBar1_Click(object sender, EventArgs e)
		{
		}
	} //end of root class
}
