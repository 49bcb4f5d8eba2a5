/*
 * Gives the report host a set of static forwarders, each of which takes loosely typed object
 * arguments, casts them to a concrete WinForms, DevExpress or BaseFrame type, and then makes
 * exactly one call, property assignment or event subscription. The helpers cover loading, opening
 * and saving reports, file dialogs and message boxes, dock panel and control layout, ribbon items,
 * tooltips and page groups, designer image resources, and editor button collections. None of them
 * keeps state or depends on another being called first, so any ordering comes entirely from the
 * caller. An argument of the wrong runtime type fails at its cast with InvalidCastException, and a
 * null target fails with NullReferenceException when its member is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DevExpress.XtraBars.Docking;

namespace DordaTro.Plugins.Report.Forms
{
    /// <summary>
    /// Позволяет производить работу с отчетом.
    /// </summary>
    public partial class ReportHost : BaseFrame
	{
	    #region khóa phương thức

        /// <summary>
        /// XtraReport.FilterControlProperties is a static event, so the subscription applies to
        /// every report in the process and stays until it is removed. Adding the same handler twice
        /// makes it run twice. The handler object must really be a
        /// FilterControlPropertiesEventHandler delegate, or the cast throws before anything is
        /// subscribed.
        /// </summary>
        internal static void AddFilterControlPropertiesHandler(object handler)
        {
            DevExpress.XtraReports.UI.XtraReport.FilterControlProperties += (DevExpress.XtraReports.UserDesigner.FilterControlPropertiesEventHandler)handler;
        }

        /// <summary>
        /// Returns the constant true. It reads no state and has no side effects.
        /// </summary>
        internal static bool AlwaysTrue()
		{
			return true;
		}

        /// <summary>
        /// Returns the constant false. Like AlwaysTrue, it reads no state and has no side effects.
        /// </summary>
        internal static bool AlwaysFalse()
		{
			return false;
		}
		
		/// <summary>
		/// Uses the non-generic IDictionary contract, so removing a key that is absent leaves the
		/// dictionary unchanged, while a null key is rejected by the dictionary implementation.
		/// </summary>
		internal static void RemoveFromDictionary(object dictionary, object key)
		{
			((System.Collections.IDictionary)dictionary).Remove(key);
		}
		
		/// <summary>
		/// Returns the property collection carried by the event arguments, so a handler registered
		/// through AddFilterControlPropertiesHandler can edit it in place.
		/// </summary>
		internal static object GetFilterProperties(object args)
		{
			return ((DevExpress.XtraReports.UserDesigner.FilterControlPropertiesEventArgs)args).Properties;
		}
		
		/// <summary>
		/// Forwards to Type.GetTypeFromHandle, which turns a runtime type handle back into its Type
		/// object.
		/// </summary>
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

        /// <summary>
        /// Changes how a single designer command is shown on the given design panel. Other commands
        /// keep their current visibility.
        /// </summary>
        internal static void SetCommandVisibility(object designPanel, DevExpress.XtraReports.UserDesigner.ReportCommand command, DevExpress.XtraReports.UserDesigner.CommandVisibility visibility)
        {
            ((DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel).SetCommandVisibility(command, visibility);
        }
		
		/// <summary>
		/// Compares the two strings with the caller's chosen comparison. For example, "Report1"
		/// with prefix "rep" gives true under OrdinalIgnoreCase and false under Ordinal. A null
		/// text throws NullReferenceException, and a null prefix is rejected by String.StartsWith.
		/// </summary>
		internal static bool StartsWith(object text, object prefix, StringComparison comparison)
		{
			return ((string)text).StartsWith((string)prefix, comparison);
		}
		
		/// <summary>
		/// Has the frame read its content from the stream. The stream's position and lifetime stay
		/// with the caller.
		/// </summary>
		internal static void LoadFrameFromStream(object frame, object stream)
		{
			((DordaTro.Plugins.Base.Forms.BaseFrame)frame).LoadFromStream((System.IO.Stream)stream);
		}
		
		internal static object GetDataView(object frame)
		{
			return ((DordaTro.Plugins.Base.Forms.BaseFrame)frame).DataView;
		}
		
		/// <summary>
		/// Replaces the report's data source with whatever object is passed, and null is passed
		/// through unchanged. GetReportDataSource reads the same property back.
		/// </summary>
		internal static void SetReportDataSource(object report, object dataSource)
		{
			((DevExpress.XtraReports.UI.XtraReportBase)report).DataSource = dataSource;
		}
		
		/// <summary>
		/// Delegates to the shared ReportUtils loader, which fills an existing XtraReport instance
		/// from the stream instead of creating a new one.
		/// </summary>
		internal static void LoadReport(object report, object stream)
		{
			DordaTro.Plugins.Base.ReportUtils.LoadReport((DevExpress.XtraReports.UI.XtraReport)report, (System.IO.Stream)stream);
		}
		
		/// <summary>
		/// Runs ReportUtils' post-load step on a report, which suits a report filled earlier
		/// through LoadReport.
		/// </summary>
		internal static void UpdateReportAfterLoad(object report)
		{
			DordaTro.Plugins.Base.ReportUtils.UpdateReportAfterLoad((DevExpress.XtraReports.UI.XtraReport)report);
		}
		
		/// <summary>
		/// Hands the report object to the design panel's OpenReport for editing. The panel's Report
		/// property, read by GetDesignPanelReport, reflects what the panel currently holds.
		/// </summary>
		internal static void OpenReport(object designPanel, object report)
		{
			((DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel).OpenReport((DevExpress.XtraReports.UI.XtraReport)report);
		}
		
		/// <summary>
		/// Writes the frame's IsSaved flag directly, without saving anything itself.
		/// </summary>
		internal static void SetIsSaved(object frame, bool value)
		{
			((DordaTro.Plugins.Base.Forms.BaseFrame)frame).IsSaved = value;
		}
		
		/// <summary>
		/// Returns only the Message text of the exception, boxed as object. Inner exceptions and
		/// stack trace are not included.
		/// </summary>
		internal static object GetExceptionMessage(object exception)
		{
			return ((System.Exception)exception).Message;
		}
		
		/// <summary>
		/// Casts each text argument to string, so null text, caption or details pass through
		/// unchanged. It returns InfoBox.Show's int result as is, without interpreting it.
		/// </summary>
		internal static int ShowInfoBox(object owner, object text, object caption, object details, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons buttons)
		{
			return DordaTro.Dialogs.InfoBox.Show((System.Windows.Forms.IWin32Window)owner, (string)text, (string)caption, (string)details, icon, buttons);
		}
		
		internal static object GetDesignPanelReport(object designPanel)
		{
			return ((DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel).Report;
		}
		
		/// <summary>
		/// Returns the dialog the frame builds, typed as object. ShowCommonDialog can display it,
		/// and DisposeObject can release it afterwards, because CommonDialog implements
		/// IDisposable.
		/// </summary>
		internal static object CreateOpenDialog(object frame)
		{
			return ((DordaTro.Plugins.Base.Forms.BaseFrame)frame).CreateOpenFileDialog();
		}
		
		/// <summary>
		/// The dialog must derive from CommonDialog and the owner must implement IWin32Window. The
		/// DialogResult is returned unchanged, so the caller decides what OK or Cancel means.
		/// </summary>
		internal static DialogResult ShowCommonDialog(object dialog, object owner)
		{
			return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog((System.Windows.Forms.IWin32Window)owner);
		}
		
		/// <summary>
		/// Works for any IDisposable, and disposing the object a second time follows that type's
		/// own rules.
		/// </summary>
		internal static void DisposeObject(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}
		
		internal static object CreateSaveDialog(object frame)
		{
			return ((DordaTro.Plugins.Base.Forms.BaseFrame)frame).CreateSaveFileDialog();
		}
		
		internal static object GetDesignPanelFileName(object designPanel)
		{
            return ((DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel).FileName;
		}
		
		/// <summary>
		/// Forwards the file name and flag unchanged to BaseFrame.SaveToFile. This helper does not
		/// check the path or update the design panel's FileName; SetDesignPanelFileName does that
		/// separately.
		/// </summary>
		internal static void SaveFrameToFile(object frame, object fileName, bool value)
		{
			((DordaTro.Plugins.Base.Forms.BaseFrame)frame).SaveToFile((string)fileName, value);
		}
		
		internal static object GetProgramName()
		{
			return DordaTro.Plugins.Base.Solution.ProgramName;
		}
		
		/// <summary>
		/// Stores the name on the design panel. GetDesignPanelFileName reads the same property
		/// back.
		/// </summary>
		internal static void SetDesignPanelFileName(object designPanel, object fileName)
		{
			((DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel).FileName = (string)fileName;
		}
		
		internal static object GetReportDataSource(object report)
		{
			return ((DevExpress.XtraReports.UI.XtraReportBase)report).DataSource;
		}
		
		/// <summary>
		/// ISupportInitialize expects every BeginInit to be matched later by EndInit on the same
		/// component, once its properties have been set.
		/// </summary>
		internal static void BeginInit(object component)
		{
			((System.ComponentModel.ISupportInitialize)component).BeginInit();
		}
		
		internal static object GetExpandCollapseItem(object ribbon)
		{
			return ((DevExpress.XtraBars.Ribbon.RibbonControl)ribbon).ExpandCollapseItem;
		}
		
		/// <summary>
		/// Appends the item to the link collection and returns the new link, boxed as object, so
		/// the caller can configure that link.
		/// </summary>
		internal static object AddItemLink(object links, object item)
		{
			return ((DevExpress.XtraBars.BarItemLinkCollection)links).Add((DevExpress.XtraBars.BarItem)item);
		}
		
		internal static object GetStatusBarItemLinks(object statusBar)
		{
			return ((DevExpress.XtraBars.Ribbon.RibbonStatusBar)statusBar).ItemLinks;
		}
		
		/// <summary>
		/// Sets the location in the parent's client coordinates. If the control is docked, its Dock
		/// setting can override this.
		/// </summary>
		internal static void SetControlLocation(object control, System.Drawing.Point location)
		{
			((System.Windows.Forms.Control)control).Location = location;
		}
		
		internal static object GetControls(object control)
		{
			return ((System.Windows.Forms.Control)control).Controls;
		}
		
		/// <summary>
		/// Adds the control to the collection, which makes the collection's owner its parent.
		/// </summary>
		internal static void AddControl(object controls, object control)
		{
			((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
		}
		
		/// <summary>
		/// Dock panels have their own DevExpress docking style, separate from the WinForms
		/// DockStyle that SetControlDock uses.
		/// </summary>
		internal static void SetDockPanelDock(object panel, DevExpress.XtraBars.Docking.DockingStyle style)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).Dock = style;
		}
		
		internal static void SetDockPanelLocation(object panel, System.Drawing.Point location)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).Location = location;
		}
		
		internal static void SetControlName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}
		
		/// <summary>
		/// OriginalSize is the DevExpress panel's own size property, set separately from the Size
		/// that SetDockPanelSize assigns.
		/// </summary>
		internal static void SetDockPanelOriginalSize(object panel, System.Drawing.Size size)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).OriginalSize = size;
		}
		
		/// <summary>
		/// The child must be a DockPanel, or the cast throws. A null child passes through the cast
		/// and is assigned as null.
		/// </summary>
		internal static void SetDockPanelActiveChild(object panel, object child)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).ActiveChild = (DevExpress.XtraBars.Docking.DockPanel)child;
		}
		
		/// <summary>
		/// Assigns the Guid that identifies this panel among the dock manager's panels.
		/// </summary>
		internal static void SetDockPanelId(object panel, System.Guid id)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).ID = id;
		}
		
		internal static void SetDockPanelSize(object panel, System.Drawing.Size size)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).Size = size;
		}
		
		internal static void SetControlSize(object control, System.Drawing.Size size)
		{
			((System.Windows.Forms.Control)control).Size = size;
		}
		
		internal static void SetControlTabIndex(object control, int index)
		{
			((System.Windows.Forms.Control)control).TabIndex = index;
		}
		
		/// <summary>
		/// Uses the WinForms DockStyle. Dock panels use SetDockPanelDock instead.
		/// </summary>
		internal static void SetControlDock(object control, System.Windows.Forms.DockStyle style)
		{
			((System.Windows.Forms.Control)control).Dock = style;
		}
		
		internal static void SetShowComponentTray(object designPanel, bool value)
		{
			((DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel).ShowComponentTray = value;
		}
		
		/// <summary>
		/// Subscribes to the design panel's DesignerHostLoaded event. As with any event, adding the
		/// same handler again makes it run again.
		/// </summary>
		internal static void AddDesignerHostLoadedHandler(object designPanel, object handler)
		{
			((DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel).DesignerHostLoaded += (DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler)handler;
		}
		
		/// <summary>
		/// Links a DesignDockPanel to the design panel it works with, and both arguments must have
		/// those exact types.
		/// </summary>
		internal static void SetDockPanelDesignPanel(object dockPanel, object designPanel)
		{
			((DevExpress.XtraReports.UserDesigner.DesignDockPanel)dockPanel).XRDesignPanel = (DevExpress.XtraReports.UserDesigner.XRDesignPanel)designPanel;
		}
		
		internal static void SetDockPanelImageIndex(object panel, int index)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).ImageIndex = index;
		}
		
		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control)control).Text = (string)text;
		}
		
		internal static void SetDockPanelTabbed(object panel, bool value)
		{
			((DevExpress.XtraBars.Docking.DockPanel)panel).Tabbed = value;
		}
		
		internal static void SetItemCaption(object item, object caption)
		{
			((DevExpress.XtraBars.BarItem)item).Caption = (string)caption;
		}

		/// <summary>
		/// Appends a tooltip item to the collection and returns the int given by the collection's
		/// Add.
		/// </summary>
		internal static int AddToolTipItem(object items, object item)
		{
			return ((DevExpress.Utils.ToolTipItemCollection)items).Add((DevExpress.Utils.BaseToolTipItem)item);
		}
		
		internal static void SetItemGlyph(object item, object image)
		{
			((DevExpress.XtraBars.BarItem)item).Glyph = (System.Drawing.Image)image;
		}
		
		internal static void SetItemName(object item, object name)
		{
			((DevExpress.XtraBars.BarItem)item).Name = (string)name;
		}
		
		internal static object GetSuperToolTipItems(object superTip)
		{
			return ((DevExpress.Utils.SuperToolTip)superTip).Items;
		}
		
		internal static void SetItemDescription(object item, object description)
		{
			((DevExpress.XtraBars.BarItem)item).Description = (string)description;
		}

        /// <summary>
        /// Sets the bar item's Id to the value given, without checking it against other items.
        /// </summary>
        internal static void SetItemId(object item, int id)
        {
            ((DevExpress.XtraBars.BarItem)item).Id = id;
        }
		
		internal static void SetItemRibbonStyle(object item, DevExpress.XtraBars.Ribbon.RibbonItemStyles style)
		{
			((DevExpress.XtraBars.BarItem)item).RibbonStyle = style;
		}
		
		internal static void SetToolTipItemText(object item, object text)
		{
			((DevExpress.Utils.ToolTipItem)item).Text = (string)text;
		}
		
		/// <summary>
		/// Adds a click handler to the item. Handlers stack, so repeated calls run each
		/// subscription.
		/// </summary>
		internal static void AddItemClickHandler(object item, object handler)
		{
			((DevExpress.XtraBars.BarItem)item).ItemClick += (DevExpress.XtraBars.ItemClickEventHandler)handler;
		}

        /// <summary>
        /// The left and right indents and the text alignment apply only to BarStaticItem. Other bar
        /// items fail at the cast.
        /// </summary>
        internal static void SetStaticItemLeftIndent(
          object item,
          int indent)
        {
            ((DevExpress.XtraBars.BarStaticItem)item).LeftIndent = indent;
        }

        internal static void SetStaticItemRightIndent(
          object item,
          int indent)
        {
            ((DevExpress.XtraBars.BarStaticItem)item).RightIndent = indent;
        }

        internal static void SetStaticItemTextAlignment(
          object item,
          System.Drawing.StringAlignment alignment)
        {
            ((DevExpress.XtraBars.BarStaticItem)item).TextAlignment = alignment;
        }

        /// <summary>
        /// Attaches a ribbon control to a RibbonControllerBase instance.
        /// </summary>
        internal static void SetControllerRibbonControl(
          object controller,
          object ribbon)
        {
            ((DevExpress.XtraPrinting.Preview.RibbonControllerBase)controller).RibbonControl = (DevExpress.XtraBars.Ribbon.RibbonControl)ribbon;
        }

        /// <summary>
        /// FixedTooltipWidth is the SuperToolTip's own flag. It works alongside the MaxWidth that
        /// SetToolTipMaxWidth sets.
        /// </summary>
        internal static void SetFixedTooltipWidth(
          object superTip,
          bool value)
        {
            ((DevExpress.Utils.SuperToolTip)superTip).FixedTooltipWidth = value;
        }

        internal static void SetToolTipMaxWidth(
          object toolTip,
          int width)
        {
            ((DevExpress.Utils.BaseToolTipObject)toolTip).MaxWidth = width;
        }

        internal static void SetItemSuperTip(
          object item,
          object superTip)
        {
            ((DevExpress.XtraBars.BarItem)item).SuperTip = (DevExpress.Utils.SuperToolTip)superTip;
        }

        internal static void SetItemEnabled(
          object item,
          bool value)
        {
            ((DevExpress.XtraBars.BarItem)item).Enabled = value;
        }

        /// <summary>
        /// Each image getter reads one static property of XRDesignRibbonControllerResources and
        /// returns it typed as object. The getters create no images themselves.
        /// </summary>
        internal static object GetAlignLeftImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_AlignLeft;
        }

        /// <summary>
        /// Only CommandBarItem has a Command, and the designer uses that report command for the
        /// item.
        /// </summary>
        internal static void SetCommandBarItemCommand(
          object item,
          DevExpress.XtraReports.UserDesigner.ReportCommand command)
        {
            ((DevExpress.XtraReports.UserDesigner.CommandBarItem)item).Command = command;
        }

        internal static object GetAlignBottomImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_AlignBottom;
        }

        internal static void SetToolTipItemLeftIndent(
          object item,
          int indent)
        {
            ((DevExpress.Utils.ToolTipItem)item).LeftIndent = indent;
        }

        internal static object GetSizeToControlWidthImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_SizeToControlWidth;
        }

        internal static object GetSizeToControlHeightImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_SizeToControlHeight;
        }

        internal static object GetVertSpaceIncreaseImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_VertSpaceIncrease;
        }

        internal static object GetVertSpaceConcatenateImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_VertSpaceConcatenate;
        }

        internal static object GetSendToBackImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_SendToBack;
        }

        internal static object GetFontBoldImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_FontBold;
        }

        /// <summary>
        /// The shortcut object must be a BarShortcut. A null shortcut passes through the cast and
        /// is assigned as null.
        /// </summary>
        internal static void SetItemShortcut(
          object item,
          object shortcut)
        {
            ((DevExpress.XtraBars.BarItem)item).ItemShortcut = (DevExpress.XtraBars.BarShortcut)shortcut;
        }

        /// <summary>
        /// ButtonStyle exists only on BarBaseButtonItem, so plain bar items are rejected by the
        /// cast.
        /// </summary>
        internal static void SetButtonStyle(
          object item,
          DevExpress.XtraBars.BarButtonStyle style)
        {
            ((DevExpress.XtraBars.BarBaseButtonItem)item).ButtonStyle = style;
        }

        internal static object GetJustifyCenterImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_JustifyCenter;
        }

        internal static object GetJustifyJustifyImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_JustifyJustify;
        }

        internal static void SetItemLargeGlyph(
          object item,
          object image)
        {
            ((DevExpress.XtraBars.BarItem)item).LargeGlyph = (System.Drawing.Image)image;
        }

        internal static object GetNewReportWizardLargeImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_NewReportWizardLarge;
        }

        internal static object GetOpenFileLargeImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_OpenFileLarge;
        }

        internal static object GetSaveFileLargeImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_SaveFileLarge;
        }

        internal static object GetCopyImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_Copy;
        }

        internal static object GetCopyLargeImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_CopyLarge;
        }

        internal static object GetRedoLargeImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_RedoLarge;
        }

        internal static object GetZoomLargeImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_ZoomLarge;
        }

        internal static object GetZoomOutImage()
        {
            return (object)XRDesignRibbonControllerResources.RibbonUserDesigner_ZoomOut;
        }
		
		/// <summary>
		/// Works on any RepositoryItem, since AutoHeight is declared on the base class.
		/// </summary>
		internal static void SetRepositoryItemAutoHeight(object item, bool value)
		{
            ((DevExpress.XtraEditors.Repository.RepositoryItem)item).AutoHeight = value;
		}
		
		internal static object GetButtonEditButtons(object item)
		{
			return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)item).Buttons;
		}
		
		/// <summary>
		/// The range must be an actual EditorButton array, or an array of a type derived from it; a
		/// list fails the cast. A two-element array appends two buttons after any that are already
		/// there.
		/// </summary>
		internal static void AddEditorButtons(object buttons, object range)
		{
			((DevExpress.XtraEditors.Controls.EditorButtonCollection)buttons).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])range);
		}
		
		/// <summary>
		/// Returns the resource through an implicit conversion to object, which gives the same
		/// result as the other getters' explicit casts.
		/// </summary>
		internal static object GetHtmlRefreshLargeImage()
		{
			return XRDesignRibbonControllerResources.RibbonUserDesigner_HtmlRefreshLarge;
		}
		
		/// <summary>
		/// Appends a RibbonPageGroup array to the group collection, with the same array requirement
		/// as AddEditorButtons.
		/// </summary>
		internal static void AddPageGroups(object groups, object range)
		{
			((DevExpress.XtraBars.Ribbon.RibbonPageGroupCollection)groups).AddRange((DevExpress.XtraBars.Ribbon.RibbonPageGroup[])range);
		}
		
		internal static object GetPageGroupItemLinks(object group)
		{
			return ((DevExpress.XtraBars.Ribbon.RibbonPageGroup)group).ItemLinks;
		}
		
		internal static void SetPageGroupName(object group, object name)
		{
			((DevExpress.XtraBars.Ribbon.RibbonPageGroup)group).Name = (string)name;
		}
		
		/// <summary>
		/// Passes the begin-group flag, both key tips and the final flag unchanged to
		/// BarItemLinkCollection.Add. It returns the new link, boxed as object.
		/// </summary>
		internal static object AddItemLinkWithKeyTip(object links, object item, bool beginGroup, object keyTip, object dropDownKeyTip, bool value)
		{
			return ((DevExpress.XtraBars.BarItemLinkCollection)links).Add((DevExpress.XtraBars.BarItem)item, beginGroup, (string)keyTip, (string)dropDownKeyTip, value);
		}
		
		/// <summary>
		/// Kind exists only on XRDesignRibbonPageGroup. A plain RibbonPageGroup fails at the cast.
		/// </summary>
		internal static void SetPageGroupKind(object group, DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroupKind kind)
		{
			((DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup)group).Kind = kind;
		}
		
		/// <summary>
		/// Returns the child link collection of a container item, which can be passed to
		/// AddItemLink or AddItemLinkWithKeyTip to fill it.
		/// </summary>
		internal static object GetContainerItemLinks(object item)
		{
			return ((DevExpress.XtraBars.BarCustomContainerItem)item).ItemLinks;
		}
        #endregion	
    }
}
