using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DordaTro.Plugins.Base
{
public static partial class ReportUtils
{
    /// <summary>
    /// Walks every control of the bands, nested ones included, and points the data bindings that
    /// name no data source of their own at the report's data source.
    /// </summary>
    private static void CustomizeControls( IEnumerable controls, object dataSource )
    {
        foreach ( XRControl control in controls )
        {
            foreach ( XRBinding binding in control.DataBindings )
            {
                if ( binding.DataSource == null )
                    binding.DataSource = dataSource;
            }

            CustomizeControls(control.Controls, dataSource);
        }
    }

    /// <summary>
    /// Filter service installed in the report designer in place of the designer's own one, which
    /// it hands every request on to.
    /// </summary>
    private class MyServiceProvider : ITypeDescriptorFilterService
    {
        private readonly ITypeDescriptorFilterService _Service;

        public MyServiceProvider( ITypeDescriptorFilterService service )
        {
            _Service = service;
        }

        public bool FilterAttributes( IComponent component, IDictionary attributes )
        {
            return _Service == null || _Service.FilterAttributes(component, attributes);
        }

        public bool FilterEvents( IComponent component, IDictionary events )
        {
            return _Service == null || _Service.FilterEvents(component, events);
        }

        public bool FilterProperties( IComponent component, IDictionary properties )
        {
            return _Service == null || _Service.FilterProperties(component, properties);
        }
    }
}
}
