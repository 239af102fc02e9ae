/*
 * A settable property bag that callers fill in and hand to each element factory method. Each
 * method reads only what its element needs: the spreadsheet manager, the content item's name or
 * caption, the adapter and element config used to find the cell, and the throttled refresh
 * callback.
 */
using System;
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Spreadsheets;

namespace cyrolin.Core.Legacy.Elements.Factories
{
	public class FormConfigurationObject
	{
		public CorePageContext PageContext { get; set; }
        public FormExcelContent FormContent { get; set; }
        public IXlsManager XlsManager { get; set; }
        public ExcelContentItem ExcelContentItem { get; set; }
        public AppConfig AppConfig { get; set; }
        public AppConfiguration AppXmlConfig { get; set; }
        /// <summary>
        /// The input factories pass ElementConfig to this adapter to look up an editor's cell, so
        /// both must be set before any input editor is built.
        /// </summary>
        public AppAdapter AppAdapter { get; set; }
        public ElementConfig ElementConfig { get; set; }
		public Definitions ItemDefinitions { get; set; }
		public AppExcelContentItem ItemConfig { get; set; }
		
		public IApplication MainPage { get; set; }
		/// <summary>
		/// Becomes the auto-save callback of every input editor that goes through SetupViewModel.
		/// </summary>
		public Action RefreshResultThrottled { get; set; }
        public EventMethodStringParameter SummaryEvent { get; set; }
    }
}
