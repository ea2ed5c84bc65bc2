/*
 * Replaces the service provider of the property grid's internal grid-view child control with a
 * MyServiceProvider. That provider answers only IUIService requests, returning one MyUIService
 * built for the same grid, and returns null for every other service type.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.PropertyGrid
{
    internal static class MyPropertyGridExtensions
    {
        public static void SetServiceProviderToPropertyGrid(MyBorderColorPropertyGridControl propertyGrid)
        {
            foreach (Control c in propertyGrid.Controls)
                if (String.Compare(c.GetType().FullName, "System.Windows.Forms.PropertyGridInternal.PropertyGridView",
                    true, CultureInfo.InvariantCulture) == 0)
                {
                    // The field is private, so it is reached by reflection; when no such field
                    // exists, f is null and the control is left unchanged.
                    FieldInfo f = c.GetType().GetField("serviceProvider", BindingFlags.NonPublic | BindingFlags.Instance);
                    f?.SetValue(c, new MyServiceProvider(propertyGrid));
                }
        }
    }

    internal sealed class MyServiceProvider : IServiceProvider
    {
        private readonly MyUIService service;

        internal MyServiceProvider(MyBorderColorPropertyGridControl grid)
        {
            service = new MyUIService(grid);
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IUIService) ? service : null;
        }
    }
}
