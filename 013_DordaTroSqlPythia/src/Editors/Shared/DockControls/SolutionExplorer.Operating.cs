/*
 * Provides static helpers on SolutionExplorer that take loosely typed object arguments, cast each
 * one to a concrete type such as Project, Solution, PathTree, TreeList or a DevExpress bar
 * element, and forward to one member of it. Most helpers return that member's result as object, so
 * callers must cast it back; a few return bool, int, Guid, string or MouseButtons directly.
 * Several read static state such as Project.Current, Solution.Current, DataCache.MainCache or
 * Program.MainForm instead of an argument. The helpers keep no state of their own, so call order
 * matters only where the wrapped members need it, such as BeginUpdate before EndUpdate or MoveNext
 * before Current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DordaTro.Plugins.Base;
using DordaTro.Dialogs;
using DordaTro.Common;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlPythia.Editors.Shared.Solutions;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using System.IO;
using DevExpress.XtraTreeList.Nodes;
using Contracts;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SolutionExplorer : XtraUserControl, INodeImageProvider
    {
        /// <summary>
        /// The argument must be a PathTree or the cast throws InvalidCastException; the same holds
        /// for every cast in these helpers, while a null argument passes the cast and then fails on
        /// member access with NullReferenceException.
        /// </summary>
        internal static void SetObjectImageIndex(object tree, int index)
        {
            ((PathTree)tree).ObjectImageIndex = index;
        }

        /// <summary>
        /// Returns a constant, so it can stand wherever a bool-returning call is expected and the
        /// answer should never vary; AlwaysFalse below is its counterpart.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Reads the static Project.Current at call time, so two calls can return different
        /// projects if the current project changes in between.
        /// </summary>
        internal static object GetCurrentProject()
        {
            return Project.Current;
        }

        internal static Guid GetProjectId(object project)
        {
            return ((Project)project).ID;
        }

        /// <summary>
        /// Follows the IEnumerator contract: call this before GetEnumeratorCurrent, and read
        /// Current only while the last call returned true, since Current is not meaningful before
        /// the first MoveNext or after it returns false.
        /// </summary>
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static DataCache GetMainCache()
        {
            return DataCache.MainCache;
        }

        /// <summary>
        /// Passes the int returned by TreeList.SetFocusedNode straight back to the caller without
        /// interpreting it.
        /// </summary>
        internal static int SetFocusedTreeNode(object tree, object node)
        {
            return ((TreeList)tree).SetFocusedNode((TreeListNode)node);
        }

        /// <summary>
        /// Pairs with BeginTreeUpdate; the tree holds back redrawing between the two calls, so each
        /// BeginTreeUpdate needs a matching EndTreeUpdate, or the tree stays frozen.
        /// </summary>
        internal static void EndTreeUpdate(object tree)
        {
            ((TreeList)tree).EndUpdate();
        }

        internal static void BeginTreeUpdate(object tree)
        {
            ((TreeList)tree).BeginUpdate();
        }

        internal static object GetProjectDirectoryName(object directory)
        {
            return ((ProjectDirectory)directory).Name;
        }

        /// <summary>
        /// Any IDisposable is accepted; an object that does not implement the interface throws
        /// InvalidCastException before anything is disposed.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static object GetProjectDirectories(object project)
        {
            return ((Project)project).Directories;
        }

        internal static object GetProjectFiles(object project)
        {
            return ((Project)project).Files;
        }

        internal static object GetProjectFileName(object file)
        {
            return ((BaseProjectFile)file).Name;
        }

        internal static object GetCurrentSolution()
        {
            return Solution.Current;
        }

        internal static void SetBarItemEnabled(object item, bool enabled)
        {
            ((BarItem)item).Enabled = enabled;
        }

        /// <summary>
        /// Every text argument is cast to string, so passing a non-string such as a number throws
        /// instead of being formatted; the int that InfoBox.Show returns is handed back unchanged
        /// for the caller to compare against.
        /// </summary>
        internal static int ShowInfoBox(object owner, object text, object caption, object details, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons buttons)
        {
            return InfoBox.Show((IWin32Window)owner, (string)text, (string)caption, (string)details, icon, buttons);
        }

        internal static object GetFocusedNode(object tree)
        {
            return ((TreeList)tree).FocusedNode;
        }

        /// <summary>
        /// Only valid after AdvanceEnumerator has returned true; the value is returned as object
        /// with no cast applied.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetPathTreeNodeValue(object node)
        {
            return ((PathTreeNode)node).Value;
        }

        internal static void AssignFocusedNode(object tree, object node)
        {
            ((TreeList)tree).FocusedNode = (TreeListNode)node;
        }

        internal static void RemovePathObject(object tree, object value)
        {
            ((PathTree)tree).RemoveObject(value);
        }

        internal static object GetProjectDirectory(object project)
        {
            return ((Project)project).Directory;
        }

        /// <summary>
        /// A null path does not throw here, because Directory.Exists returns false for null, and
        /// the same holds for FileExists with File.Exists.
        /// </summary>
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        /// <summary>
        /// The argument must be exactly a Collection&lt;Project&gt; or a type derived from it; some
        /// other list of projects, even an IList, fails the cast.
        /// </summary>
        internal static void ClearProjects(object projects)
        {
            ((Collection<Project>)projects).Clear();
        }

        internal static void SaveSolutionToFile(object solution)
        {
            ((Solution)solution).SaveToFile();
        }

        internal static object GetSelectedTabPage(object tabProjects)
        {
            return ((XtraTabControl)tabProjects).SelectedTabPage;
        }

        internal static object GetFrameProjectFile(object frame)
        {
            return ((BaseFrame)frame).ProjectFile;
        }

        internal static object GetProjectFileTemplate(object file)
        {
            return ((BaseProjectFile)file).Template;
        }

        internal static object LoadFrameDataSchema(Guid id)
        {
            return BaseFrame.LoadDataSchema(id);
        }

        internal static object GetSelectedTemplate(object selector)
        {
            return ((TemplateSelector)selector).SelectedTemplate;
        }

        internal static object AddPathObject(object tree, object value, object path)
        {
            return ((PathTree)tree).AddObject(value, (string)path);
        }

        internal static void SetPathNodeImageIndex(object node, int index)
        {
            ((BasePathNode)node).ImageIndex = index;
        }

        /// <summary>
        /// Returns the path minus its last segment, e.g. @"C:\sql\proj\a.sql" gives @"C:\sql\proj";
        /// for a root such as @"C:\" or a null path, GetDirectoryName returns null, so callers must
        /// handle a null result.
        /// </summary>
        internal static object GetParentDirectoryPath(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }

        /// <summary>
        /// Returns true for both null and "", so the caller cannot tell those two cases apart from
        /// this result.
        /// </summary>
        internal static bool IsNullOrEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static void RemoveProjectFile(object project, object file)
        {
            ((Project)project).RemoveFile((ProjectFile)file);
        }

        internal static object GetProgramName()
        {
            return Program.Name;
        }

        internal static object GetParentNode(object node)
        {
            return ((TreeListNode)node).ParentNode;
        }

        internal static object GetTreeNodes(object tree)
        {
            return ((TreeList)tree).Nodes;
        }

        internal static object GetNodesEnumerator(object nodes)
        {
            return ((TreeListNodes)nodes).GetEnumerator();
        }

        internal static object GetPathNodeTreeNode(object node)
        {
            return ((BasePathNode)node).TreeNode;
        }

        /// <summary>
        /// Uses culture-sensitive, case-sensitive comparison; e.g. "alpha" vs "beta" gives a
        /// negative number, and a null first argument sorts before any string rather than throwing.
        /// </summary>
        internal static int CompareStrings(object first, object second)
        {
            return string.Compare((string)first, (string)second);
        }

        /// <summary>
        /// Replaces {0} in the format with the argument, e.g. "{0} files" with 3 gives "3 files"; a
        /// null format makes string.Format throw ArgumentNullException, and a {1} placeholder
        /// throws FormatException because only one argument is supplied.
        /// </summary>
        internal static object FormatString(object format, object argument)
        {
            return string.Format((string)format, argument);
        }

        internal static void SaveProjectToFile(object project)
        {
            ((Project)project).SaveToFile();
        }

        internal static object GetMainForm()
        {
            return Program.MainForm;
        }

        internal static object GetFocusedObject(object tree)
        {
            return ((PathTree)tree).FocusedObject;
        }

        /// <summary>
        /// The args must be NodeEventArgs; the node comes back as object for the caller to cast to
        /// the node type it expects.
        /// </summary>
        internal static object GetEventNode(object args)
        {
            return ((NodeEventArgs)args).Node;
        }

        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Delegates the entire check to ZipUtils.HasEntry with both arguments cast to string; what
        /// it does with a missing archive is decided there.
        /// </summary>
        internal static bool ZipHasEntry(object zipPath, object entryName)
        {
            return ZipUtils.HasEntry((string)zipPath, (string)entryName);
        }

        internal static string GetProjectFileTemplateName(object file)
        {
            return ((BaseProjectFile)file).TemplateName;
        }

        internal static object GetFocusedPathNode(object tree)
        {
            return ((PathTree)tree).FocusedPathNode;
        }

        internal static object GetFrameDefaultTemplate(object frame)
        {
            return ((BaseFrame)frame).DefaultTemplate;
        }

        internal static bool CanTemplateBeParent(object template)
        {
            return ((ItemTemplate)template).CanBeParent;
        }

        internal static object GetCurrentProjectDetails()
        {
            return Project.CurrentDetails;
        }

        internal static object GetSolutionProgramName()
        {
            return Solution.ProgramName;
        }

        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        /// <summary>
        /// Removes the node from the given node collection, which is normally the collection that
        /// holds the node, such as the one GetTreeNodes returns for top-level nodes.
        /// </summary>
        internal static void RemoveTreeNode(object nodes, object node)
        {
            ((TreeListNodes)nodes).Remove((TreeListNode)node);
        }

        internal static bool IsFileNameValid(object fileName)
        {
            return DordaTro.Common.Utils.IsFileNameValid((string)fileName);
        }

        /// <summary>
        /// If the second path is rooted, Path.Combine returns it unchanged and drops the first,
        /// e.g. "proj" and @"C:\x.sql" give @"C:\x.sql"; "proj" and "a.sql" give "proj" joined to
        /// "a.sql" with the platform separator, and a null part throws ArgumentNullException.
        /// </summary>
        internal static object CombinePaths(object first, object second)
        {
            return System.IO.Path.Combine((string)first, (string)second);
        }

        internal static object GetPathNodePath(object node)
        {
            return ((BasePathNode)node).Path;
        }

        internal static object GetSolutionProjects(object solution)
        {
            return ((Solution)solution).Projects;
        }

        /// <summary>
        /// Uses culture-sensitive StartsWith; a null text throws NullReferenceException and a null
        /// prefix throws ArgumentNullException, and an empty prefix matches any text.
        /// </summary>
        internal static bool StringStartsWith(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        /// <summary>
        /// With ignoreCase true, "ABC" and "abc" compare as 0; with false, case counts, as it does
        /// in CompareStrings.
        /// </summary>
        internal static int CompareStringsWithCase(object first, object second, bool ignoreCase)
        {
            return string.Compare((string)first, (string)second, ignoreCase);
        }

        internal static object GetSolutionDirectories(object solution)
        {
            return ((Solution)solution).Directories;
        }

        internal static MouseButtons GetMouseButton(object args)
        {
            return ((MouseEventArgs)args).Button;
        }

        internal static void ShowPopupMenu(object menu, Point location)
        {
            ((PopupMenu)menu).ShowPopup(location);
        }

        /// <summary>
        /// Reaches the protected Dispose(bool) overload, which is callable here only because this
        /// helper is a member of SolutionExplorer itself.
        /// </summary>
        internal static void DisposeUserControl(object control, bool disposing)
        {
            ((SolutionExplorer)control).Dispose(disposing);
        }

        /// <summary>
        /// Under the ISupportInitialize contract, BeginInit is expected to be followed by EndInit
        /// on the same component once its properties are set, so it can apply them together.
        /// </summary>
        internal static void BeginInitialization(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control, so changes of
        /// size and location made in between are applied together at that point.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetBarManagerBars(object manager)
        {
            return ((BarManager)manager).Bars;
        }

        internal static object GetBarManagerDockControls(object manager)
        {
            return ((BarManager)manager).DockControls;
        }

        /// <summary>
        /// Returns the int produced by BarDockControls.Add unchanged; the dock control must be a
        /// BarDockControl, so a StandaloneBarDockControl is accepted only if it derives from that
        /// type.
        /// </summary>
        internal static int AddBarDockControl(object dockControls, object dockControl)
        {
            return ((BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        internal static object GetBarManagerItems(object manager)
        {
            return ((BarManager)manager).Items;
        }

        internal static void SetBarName(object bar, object name)
        {
            ((Bar)bar).BarName = (string)name;
        }

        internal static object GetBarLinksPersistInfo(object bar)
        {
            return ((Bar)bar).LinksPersistInfo;
        }

        internal static void SetBarDisableClose(object options, bool value)
        {
            ((BarOptions)options).DisableClose = value;
        }

        internal static object GetBarOptions(object bar)
        {
            return ((Bar)bar).OptionsBar;
        }

        /// <summary>
        /// Looks up a resource by name and returns it as object; a name with no resource yields
        /// whatever GetObject returns, and callers such as SetBarItemGlyph then cast it to Image.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetBarItemGlyph(object item, object glyph)
        {
            ((BarItem)item).Glyph = (Image)glyph;
        }

        internal static void SetToolTipLeftIndent(object item, int indent)
        {
            ((ToolTipItem)item).LeftIndent = indent;
        }

        internal static object GetSuperToolTipItems(object toolTip)
        {
            return ((SuperToolTip)toolTip).Items;
        }

        internal static int AddToolTipItem(object items, object item)
        {
            return ((ToolTipItemCollection)items).Add((BaseToolTipItem)item);
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same handler makes ItemClick invoke
        /// it twice; the handler must be an ItemClickEventHandler delegate or the cast throws.
        /// </summary>
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((BarItem)item).ItemClick += (ItemClickEventHandler)handler;
        }

        internal static void SetBarItemSuperTip(object item, object superTip)
        {
            ((BarItem)item).SuperTip = (SuperToolTip)superTip;
        }

        internal static void SetBarItemCaption(object item, object caption)
        {
            ((BarItem)item).Caption = (string)caption;
        }

        internal static void SetBarItemId(object item, int id)
        {
            ((BarItem)item).Id = id;
        }

        internal static void SetBarItemName(object item, object name)
        {
            ((BarItem)item).Name = (string)name;
        }

        internal static void SetToolTipText(object item, object text)
        {
            ((ToolTipItem)item).Text = (string)text;
        }

        internal static void SetBarItemLargeGlyph(object item, object glyph)
        {
            ((BarItem)item).LargeGlyph = (Image)glyph;
        }

        internal static void SetBarDrawDragBorder(object options, bool value)
        {
            ((BarOptions)options).DrawDragBorder = value;
        }

        /// <summary>
        /// Targets StandaloneBarDockControl, while SetBarDockStyle below targets BarDockControl;
        /// they differ only in the type the argument is cast to.
        /// </summary>
        internal static void SetStandaloneDockStyle(object dockControl, DockStyle dock)
        {
            ((StandaloneBarDockControl)dockControl).Dock = dock;
        }

        internal static void SetStandaloneLocation(object dockControl, Point location)
        {
            ((StandaloneBarDockControl)dockControl).Location = location;
        }

        internal static void SetBarDockLocation(object dockControl, Point location)
        {
            ((BarDockControl)dockControl).Location = location;
        }

        internal static void SetBarDockSize(object dockControl, Size size)
        {
            ((BarDockControl)dockControl).Size = size;
        }

        internal static void SetBarDockStyle(object dockControl, DockStyle dock)
        {
            ((BarDockControl)dockControl).Dock = dock;
        }

        internal static void SetControlCausesValidation(object control, bool value)
        {
            ((Control)control).CausesValidation = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Returns the second panel of the split container so callers can add child controls to it
        /// through GetControlControls.
        /// </summary>
        internal static object GetSplitPanel2(object splitContainer)
        {
            return ((SplitContainerControl)splitContainer).Panel2;
        }

        internal static object GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetSplitterPosition(object splitContainer, int position)
        {
            ((SplitContainerControl)splitContainer).SplitterPosition = position;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetPathTreeGroupImageIndex(object tree, int index)
        {
            ((PathTree)tree).GroupImageIndex = index;
        }

        internal static object GetTreeListBehaviorOptions(object tree)
        {
            return ((TreeList)tree).OptionsBehavior;
        }

        /// <summary>
        /// Sets whether the tree allows in-place editing of its cells; the options object must come
        /// from GetTreeListBehaviorOptions or be another TreeListOptionsBehavior.
        /// </summary>
        internal static void SetTreeBehaviorEditable(object options, bool editable)
        {
            ((TreeListOptionsBehavior)options).Editable = editable;
        }
    }
}
