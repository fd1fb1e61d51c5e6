// Stand-in for the VSTO runtime and Office's ribbon, which are not on these machines:
// only what CalendarPrint calls, and the host's side: Load and Unload the add-in, click a ribbon button.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    using System;

    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int order) { }
    }
}

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility { }

    /// <summary>
    /// Here this enum sits in Microsoft.Office.Core; in Excel's interop assembly XlBorderWeight
    /// belongs to Microsoft.Office.Interop.Excel.
    /// </summary>
    public enum XlBorderWeight { xlThin = 2 }
}

namespace Microsoft.Office.Tools
{
    using System;
    using System.ComponentModel;
    using Microsoft.Office.Core;

    public abstract class AddInBase
    {
        private readonly IServiceProvider serviceProvider;

        protected AddInBase(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        // this host caches no data
        protected dynamic DataHost => null;

        // what the host does when it loads the add-in; gives the add-in's ribbon
        public IRibbonExtensibility Load()
        {
            Initialize();
            InitializeDataBindings();
            FinishInitialization();
            return CreateRibbonExtensibilityObject();
        }

        public void Unload() => OnShutdown();

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);
        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject() => null;
        protected T GetHostItem<T>(Type type, string primaryCookie) => (T)serviceProvider.GetService(type);
        protected void BeginInit() { }
        protected void EndInit() { }
    }

    public class CustomTaskPaneCollection : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SmartTagCollection : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    using System;
    using Microsoft.Office.Tools.Ribbon;

    public class ApplicationFactory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() => ribbonFactory;

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostContext, string primaryCookie, string identifier, object container)
            => new CustomTaskPaneCollection();

        public SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, object hostContext, string primaryCookie, string identifier, object container)
            => new SmartTagCollection();
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Office.Core;

    public interface IRibbonExtension { }

    public class RibbonFactory
    {
        public RibbonManager CreateRibbonManager(IRibbonExtension[] ribbons) => new RibbonManager(ribbons);
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
    }

    public class RibbonManager : IRibbonExtensibility
    {
        private readonly IRibbonExtension[] ribbons;

        public RibbonManager(IRibbonExtension[] ribbons)
        {
            this.ribbons = ribbons;
        }

        // the buttons the host shows
        public IEnumerable<RibbonButton> Buttons => ribbons.OfType<RibbonBase>()
            .SelectMany(ribbon => ribbon.Tabs).SelectMany(tab => tab.Groups).SelectMany(group => group.Items);
    }

    public class RibbonBase : IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    public class RibbonTab
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup
    {
        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonButton
    {
        public string Label { get; set; }
        public event RibbonControlEventHandler Click;

        // what the host does when the user clicks the button
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonControlEventArgs : EventArgs { }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
}
