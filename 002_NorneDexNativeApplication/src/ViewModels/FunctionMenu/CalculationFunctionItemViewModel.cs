using NorneDex.Native.Application.Helpers;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;
using System;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class CalculationFunctionItemViewModel : FunctionItemViewModel
    {
        private readonly string _appId;
        private readonly AppCalculationPublic _calculation;
        private readonly Action<AppCalculationPublic> _loadCallback;

        /// <summary>
        /// The base call reads calculation.CreatorId before the null checks run, so a null
        /// calculation throws NullReferenceException instead of ArgumentNullException.
        /// </summary>
        public CalculationFunctionItemViewModel(string appId, AppCalculationPublic calculation, Action<AppCalculationPublic> loadCallback) : base(calculation.CreatorId)
        {
            _appId = appId ?? throw new ArgumentNullException(nameof(appId));
            _calculation = calculation ?? throw new ArgumentNullException(nameof(calculation));
            _loadCallback = loadCallback ?? throw new ArgumentNullException(nameof(loadCallback));

            Caption = _calculation.Title ?? Strings.NoTitlePlaceholder;
            Author = _calculation.CreatorName;
            // Uses UpdatedAt when it is set, otherwise CreatedAt; CreatedAt must have a value when
            // UpdatedAt is null.
            Date = FormatHelper.FormatDateShort((_calculation.UpdatedAt ?? _calculation.CreatedAt.Value).LocalDateTime);
        }

        /// <summary>
        /// Opens the load page in the function menu instead of loading the calculation here.
        /// </summary>
        public override void Tapped()
        {
            var viewModel = new LoadCalculationItemFunctionPageViewModel(_appId, _calculation, _loadCallback);
            ServiceLocator.NavigationService.FunctionMenuNavigateTo(viewModel);
        }
    }
}
