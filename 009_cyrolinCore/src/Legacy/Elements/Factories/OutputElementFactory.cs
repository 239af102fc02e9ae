#pragma warning disable IDE0060, IDE0058, IDE0052, IDE0022, IDE0021, IDE0018, CA1031

namespace cyrolin.Core.Legacy.Elements.Factories
{
    using System;
    using System.Threading.Tasks;
    using Controls.Elements;
    using FormEditors;
    using NorneDex.Native.Application.AppContext;
    using NorneDex.Native.Application.ViewModels.Elements;
    using NorneDex.Shared.DAL.Configuration.Model.Charts;
    using NorneDex.Shared.DAL.Configuration.Model.Elements;
    using NorneDex.Shared.DAL.Configuration.Model.Lists;
    using ViewModels.Elements;
    using Xamarin.Forms;
    using BaseElementDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.BaseElementDefaults;
    using ChartElementDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.ChartElement.ElementDefaults;
    using GridListElementDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.List.GridList.ElementDefaults;
    using GroupLayoutElementDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.GroupLayout.ElementDefaults;
    using HeaderItemElementDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.HeaderItem.ElementDefaults;
    using OutputFieldElementDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.OutputField.ElementDefaults;
    using ScheduleElementDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.List.ScheduleElement.ElementDefaults;

    /// <summary>
    ///     Creates the views of the output form elements.
    /// </summary>
    public static class OutputElementFactory
    {
        /// <summary>
        ///     Outputs the chart view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Loaded view of the form element contained within the Excel document.</returns>
        public static Task<View> OutputChartView(
            FormConfigurationObject config,
            CoreElementContext<ChartElementConfig, ChartElementDefaults> context)
        {
            // The chart is wrapped directly without initialization; unlike the list, schedule,
            // card and map views, no view model is awaited here, so the returned task is already
            // complete.
            return Task.FromResult<View>(new ElementWrapper(
                new ChartElementViewModel(context, config.XlsManager, config.ExcelContentItem.Address, config.ItemConfig.Caption),
                new ChartElement()));
        }

        /// <summary>
        ///     Creates the spacer element. Height reservation instead of layout.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Created view of the Spacer.</returns>
        public static Task<View> OutputSpacerView(
            FormConfigurationObject config,
            CoreElementContext<SpacerElementConfig, BaseElementDefaults> context)
        {
            // Check if visibility is set in excel property.
            if (FunctionManager.GetParameterIsVisibleForPlatform(config.ExcelContentItem.Definitions))
            {
                // The spacer is created only when the Excel definitions mark it visible for this
                // platform.
                return Task.FromResult<View>(
                    new ElementWrapper(new SpacerViewModel(context, config.XlsManager), new Spacer()));
            }

            // A null view is returned when the spacer is hidden for this platform, so callers must
            // handle a null result rather than assume a view.
            return Task.FromResult<View>(null);
        }

        /// <summary>
        ///     Outputs the image view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Loaded view of the form element contained within the Excel document.</returns>
        public static Task<View> OutputImageView(
            FormConfigurationObject config,
            CoreElementContext<ImageElementConfig, BaseElementDefaults> context)
        {
            // The image view model is bound directly as the binding context instead of being
            // wrapped in an ElementWrapper as the other elements are.
            var viewModel = new ImageElementViewModel(context, config.XlsManager);
            return Task.FromResult<View>(new ImageElement { BindingContext = viewModel });
        }

        /// <summary>
        ///     Outputs the HTML view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Loaded view of the form element contained within the Excel document.</returns>
        public static Task<View> OutputHtmlView(
            FormConfigurationObject config,
            CoreElementContext<HtmlElementConfig, BaseElementDefaults> context)
        {
            // Like the chart and header, the HTML view model is constructed without awaiting any
            // initialization before the view is returned.
            return Task.FromResult<View>(new ElementWrapper(
                new HtmlElementViewModel(context, config.XlsManager),
                new HtmlElement()));
        }

        /// <summary>
        ///     Outputs the schedule view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Loaded view of the form element contained within the Excel document.</returns>
        public static async Task<View> OutputScheduleView(
            FormConfigurationObject config,
            CoreElementContext<ScheduleElementConfig, ScheduleElementDefaults> context)
        {
            // A fresh ScheduleElementConfig is built from the item configuration and handed to the
            // view model alongside the context.
            var unitLabelConfig = new ScheduleElementConfig(config.ItemConfig);
            var viewModel = new ScheduleElementViewModel(context, config.XlsManager, unitLabelConfig);

            // Initialization must finish before the wrapper is created, so the view is bound to a
            // view model whose data is already loaded.
            await viewModel.InitAsync();

            return await Task.FromResult<View>
            (
                new ElementWrapper(viewModel, new ScheduleElement())
            );
        }

        /// <summary>
        ///     Creates the list view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Loaded view of the form element contained within the Excel document.</returns>
        public static async Task<View> OutputListView(FormConfigurationObject config, CoreElementContext<GridListConfig, GridListElementDefaults> context)
        {
            // A new GridListConfig is derived from the item configuration rather than taken from
            // the context.
            var listConfig = new GridListConfig(config.ItemConfig);
            var viewModel = new GridListViewModel(context, config.XlsManager, listConfig);

            // The list data is loaded before the view is wrapped, so the first binding already
            // sees populated rows.
            await viewModel.InitAsync();

            return await Task.FromResult<View>(
                                new ElementWrapper(viewModel, new GridList()));
        }

        /// <summary>
        ///     Creates the simple list view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Loaded view of the form element contained within the Excel document.</returns>
        public static async Task<View> OutputSimpleListView(
            FormConfigurationObject config,
            CoreElementContext<SimpleListConfig, GridListElementDefaults> context)
        {
            // The simple list is given its own new set of grid list defaults in addition to those
            // carried by the context.
            var listConfig = new SimpleListConfig(config.ItemConfig);
            var viewModel = new SimpleListViewModel(context, config.XlsManager, listConfig, new GridListElementDefaults());

            // Loading completes before wrapping; the simple list reuses the CardList view instead
            // of a dedicated control.
            await viewModel.InitAsync();
            return await Task.FromResult<View>(
                                new ElementWrapper(viewModel, new CardList()));
        }

        /// <summary>
        ///     Outputs the card view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Created view of the card.</returns>
        public static async Task<View> OutputCardView(
            FormConfigurationObject config,
            CoreElementContext<CardListConfig, GridListElementDefaults> context)
        {
            // The card list configuration is rebuilt from the item configuration for this view
            // model.
            var listConfig = new CardListConfig(config.ItemConfig);
            var viewModel = new CardListViewModel(context, config.XlsManager, listConfig);

            // The view model is initialized before its view exists, as with the other list-based
            // elements.
            await viewModel.InitAsync();

            return await Task.FromResult<View>(
                                new ElementWrapper(viewModel, new CardList()));
        }

        /// <summary>
        ///     Creates the map view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Created view of the Map.</returns>
        public static async Task<View> OutputMapView(
            FormConfigurationObject config,
            CoreElementContext<MapElementConfig, GridListElementDefaults> context)
        {
            // The map takes a MapElementConfig derived from the item configuration and is
            // initialized like the list elements.
            var listConfig = new MapElementConfig(config.ItemConfig);
            var viewModel = new MapElementViewModel(context, config.XlsManager, listConfig);

            // Map data is loaded before the wrapper is created.
            await viewModel.InitAsync();
            return await Task.FromResult<View>(
                   new ElementWrapper(viewModel, new MapElement()));
        }

        /// <summary>
        ///     Outputs the header view.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Loaded view of the form element contained within the Excel document.</returns>
        public static Task<View> OutputHeaderView(
            FormConfigurationObject config,
            CoreElementContext<HeaderItemConfig, HeaderItemElementDefaults> context)
        {
            // The header receives the item caption and needs no asynchronous initialization.
            return Task.FromResult<View>(new ElementWrapper(
                new HeaderItemViewModel(context, config.XlsManager, config.ItemConfig.Caption),
                new HeaderItem()));
        }

        /// <summary>
        ///     Creates the group layout element loaded as Xamarin.Forms.View.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Created view of the GroupLayout.</returns>
        public static Task<View> OutputGroupLayout(
            FormConfigurationObject config,
            CoreElementContext<GroupLayoutConfig, GroupLayoutElementDefaults> context)
        {
            // The group layout view model is keyed by the Excel content item name rather than a
            // caption.
            var viewModel = new GroupLayoutViewModel(context, config.XlsManager, config.ExcelContentItem.Name);
            // When the app uses the new layout calculation, the minimum height of the inner group
            // layout is disabled.
            return Task.FromResult<View>(
                new ElementWrapper(
                    viewModel,
                    new GroupLayout
                    {
                        AppGroupLayout = { DisableMinHeight = config.AppConfig.UseNewLayoutCalculation },
                    }));
        }

        /// <summary>
        ///     Creates element loaded as Xamarin.Forms.View.
        /// </summary>
        /// <param name="config">The configuration of the element editor.</param>
        /// <param name="context">Context of the element creation.</param>
        /// <returns>Created view of the label.</returns>
        public static Task<View> OutputField(
            FormConfigurationObject config,
            CoreElementContext<OutputFieldConfig, OutputFieldElementDefaults> context)
        {
            // When the adapter returns no cell for the element configuration, the default cell
            // reference is passed on instead of null.
            var cellReference = config.AppAdapter.GetCell(context.ElementConfigurator.Config) ?? default;
            // The output field also receives the summary event from the editor configuration.
            return Task.FromResult<View>(
                new ElementWrapper(
                    new OutputFieldViewModel(context, config.XlsManager, cellReference, config.ItemConfig.Caption, config.SummaryEvent),
                    new OutputField()));
        }
    }
}
