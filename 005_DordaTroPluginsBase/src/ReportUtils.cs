/*
 * Lets the user pick, add, delete and edit report layout templates in a dialog over the "Reports"
 * subfolder of the template root. It then returns a new report loaded from the chosen file, with
 * its detail band emptied and any detail report bands removed. The dialog's add, remove and edit
 * events go to private handlers only while the dialog is open, and are unhooked before the form is
 * disposed. Layouts are read as XML first, with a fallback to the other layout format. A
 * designer-loaded handler adjusts the toolbox and swaps in a replacement type descriptor filter
 * service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.Plugins.Base
{
public static partial class ReportUtils
{
#region Progran Flow

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static XtraReport GetReportTemplate(IWin32Window owner, object propertiesObject)
    {
        string path;
        TemplatesForm form = null;
        try
        {
            path = Path.Combine(Solution.TemplateRootFolder, "Reports");

            form = new TemplatesForm(path, ".repx");
            Utils.ForceDirectories(form.TemplateDirectory);

            form.PropertiesObject = propertiesObject;
            form.TemplateAdd += form_TemplateAdd;
            form.TemplateRemove += form_TemplateRemove;
            form.TemplateEdit += form_TemplateEdit;

            // The inner try makes sure the three handlers are detached even if ShowDialog throws,
            // and that this happens before the outer finally disposes the form.
            try
            {
                if ( form.ShowDialog(owner) == DialogResult.OK )
                {
                    using ( new WaitCursor() )
                    {
                        XtraReport report = new XtraReport();

                        string fileName = form.TemplateFullFileName;
                        // If no file name was chosen or the file no longer exists, an empty report
                        // is still cleaned and returned. Null is returned only when the dialog
                        // result is not OK.
                        if ( !string.IsNullOrEmpty(fileName) && File.Exists(fileName) )
                        {
                            LoadReport(report, fileName);
                        }

                        // Cleanup runs on every returned report, so a template's detail contents
                        // and detail report bands never reach the caller.
                        CleanupReportTempate(report);
                        return report;
                    }
                }
                return null;
            }
            finally
            {
                form.TemplateAdd -= form_TemplateAdd;
                form.TemplateRemove -= form_TemplateRemove;
                form.TemplateEdit -= form_TemplateEdit;
            }
        }
        finally
        {
            if ( form != null )
                form.Dispose();
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void form_TemplateAdd( object sender, TemplatesForm.TemplateEventArgs e )
    {
        using ( XtraReport report = new XtraReport() )
        {
            // A new template gets one detail, report header, page header and page footer band with
            // fixed names, giving every template the same starting structure.
            DetailBand details = new DetailBand();
            PageHeaderBand pageHeader = new PageHeaderBand();
            ReportHeaderBand reportHeader = new ReportHeaderBand();
            PageFooterBand pageFooter = new PageFooterBand();

            details.Name = "Details";
            reportHeader.Name = "ReportHeader";
            pageHeader.Name = "PageHeader";
            pageFooter.Name = "PageFooter";
            report.Bands.AddRange(new Band[] { details, reportHeader, pageHeader, pageFooter });

            // The template is written as XML, which is the format LoadReport tries first.
            report.SaveLayoutToXml(e.FullFileName);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void form_TemplateRemove( object sender, TemplatesForm.TemplateEventArgs o )
    {
        // A missing file is silently ignored rather than treated as an error.
        if ( File.Exists(o.FullFileName) )
            File.Delete(o.FullFileName);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void form_TemplateEdit( object sender, TemplatesForm.TemplateEventArgs o )
    {
        XtraReport report = null;
        WaitCursor wait = null;
        try
        {
            wait = new WaitCursor();
            report = new XtraReport();
            // A missing file opens the designer on a blank report instead of failing.
            if ( File.Exists(o.FullFileName) )
            {
                LoadReport(report, o.FullFileName);
            }
            using ( ReportDesigner designer = new ReportDesigner() )
            {
                designer.OpenReport(report);
                // The wait cursor is disposed before the modal designer opens so the user is not
                // shown a busy cursor while editing. Setting it to null stops the finally block
                // from disposing it a second time.
                wait.Dispose();
                wait = null;
                // If the sender is not a window, the designer is shown with a null owner.
                designer.ShowDialog(sender as IWin32Window);
            }
        }
        finally
        {
            if ( report != null )
                report.Dispose();
            if ( wait != null )
                wait.Dispose();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AddToolboxItem( IToolboxService toolboxService, Type itemType, string displayName )
    {
        // Instantiate a ToolboxItem class that represents a toolbox item 
        // of the desired type.
        ToolboxItem item = new ToolboxItem(itemType);
        // Assign the ToolboxItem a name that will be displayed
        // within the Toolbox interface.
        item.DisplayName = !string.IsNullOrEmpty(displayName) ? displayName : itemType.Name;
        // Add the toolbox item to the toolbox.
        toolboxService.AddToolboxItem(item);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Report_DesignerHostLoaded( object sender, DesignerLoadedEventArgs e )
    {
        IToolboxService toolboxService =
            (IToolboxService)e.DesignerHost.GetService(typeof(IToolboxService));
        // XRSyntaxText is added under the display name "Syntax text"; AddToolboxItem falls back to
        // the type name only when the display name is empty.
        AddToolboxItem(toolboxService, typeof(XRSyntaxText), "Syntax text");
        //
        // Remove the subreport and pivot grid toolbox items
        //
        ToolboxItemCollection toolboxItems = toolboxService.GetToolboxItems();
        for ( int i = toolboxItems.Count - 1; i >= 0; i-- )
        {
            ToolboxItem toolboxItem = toolboxItems[i] as ToolboxItem;
            // Only the exact XRSubreport and XRPivotGrid type names are removed; the prefix check
            // just skips non-DevExpress items.
            if ( toolboxItem.TypeName != null && toolboxItem.TypeName.StartsWith("DevExpress.") )
            {
                if ( toolboxItem.TypeName == "DevExpress.XtraReports.UI.XRSubreport" || toolboxItem.TypeName == "DevExpress.XtraReports.UI.XRPivotGrid" )
                    toolboxService.RemoveToolboxItem(toolboxItem);
            }
        }

        ITypeDescriptorFilterService service = (ITypeDescriptorFilterService)e.DesignerHost.GetService(typeof(ITypeDescriptorFilterService));
        MyServiceProvider myServiceProvider = new MyServiceProvider(service);
        // The existing service is removed first because a service container rejects a second
        // registration of the same service type. The new provider is built from the original
        // service before it is removed.
        e.DesignerHost.RemoveService(typeof(ITypeDescriptorFilterService));
        e.DesignerHost.AddService(typeof(ITypeDescriptorFilterService), myServiceProvider);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CleanupReportTempate( XtraReport report )
    {
        // find all band objects
        List<Band> damaged = new List<Band>();
        // Bands are copied into a separate list first, because removing from report.Bands while
        // enumerating it would invalidate the enumerator.
        foreach ( Band b in report.Bands )
        {
            damaged.Add(b);
        }
        
        // clear the detail band and remove the detail report bands
        foreach ( Band b in damaged )
        {
            if ( b is DetailBand )
            {
                // The detail band itself is kept with only its controls cleared; header and footer
                // bands are left untouched.
                b.Controls.Clear();
            }
            else if ( b is DetailReportBand )
            {
                report.Bands.Remove(b);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateReportAfterLoad( XtraReport report )
    {
        object dataSource = report.DataSource;
        // Reports without a data source are returned unchanged, so control customization only runs
        // against an actual data source.
        if ( dataSource == null )
            return;

        CustomizeControls(report.Bands, dataSource);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadReport( XtraReport report, string fileName )
    {
        try
        {
            // XML is tried first, and the other layout format is tried only if the XML read
            // throws.
            report.LoadLayoutFromXml(fileName);
        }
        catch ( Exception ex )
        {
            try
            {
                report.LoadLayout(fileName);
            }
            catch ( Exception )
            {
                // When both attempts fail, the caller receives the XML exception rather than the
                // fallback's exception.
                throw ex;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadReport( XtraReport report, Stream stream )
    {
        // The starting position is saved so the fallback reads from the same offset the XML
        // attempt began at; this requires a seekable stream.
        long position = stream.Position;
        try
        {
            report.LoadLayoutFromXml(stream);
        }
        catch ( Exception ex )
        {
            try
            {
                // The binary layout is read from where the XML attempt started.
                stream.Position = position;
                report.LoadLayout(stream);
            }
            catch ( Exception )
            {
                throw ex;
            }
        }
    }
#endregion

}
}
