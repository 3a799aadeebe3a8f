/*
 * Drives a combo box that picks which point-based elements a dimensioning rule takes, and writes
 * the choice straight into a FilterElementsConfiguration. The three items are built once from the
 * enum values with localized captions. SetVisibility controls visibility, except that basic users
 * never see the combo.
 */
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using VelreTia.CommonControls.UI;
using VelreTia.CommonControls.UI.DisplayModel;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using VelreTia.Common.Model;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Dimension.Utils
{
    public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
    {
        private readonly FilterElementsConfiguration _model;
        private Visibility _isVisible = Visibility.Collapsed;
        public Visibility IsVisible
        {
            get
            {
                // Basic proficiency overrides whatever SetVisibility stored, so the combo stays
                // collapsed until the global level changes.
                if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == UserProficiencyLevel.Basic)
                    return Visibility.Collapsed;
                return _isVisible;
            }
            private set => SetProperty(ref _isVisible, value);
        }


        public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
        {
            _model = model;
            Init();
        }

        /// <summary>
        /// Leaves the model null. CurrentItem reads and writes through the model, so it needs the
        /// constructor that takes one.
        /// </summary>
        public PointBasedFaceOrHostedFilterComboboxVm()
        {
            Init();
        }

        private void Init()
        {
            // Each item's key is the enum member name, for example "OnlyHosted", its caption comes
            // from localization, and its value is the member itself.
            AvailableItems = new System.Collections.ObjectModel.ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>
            {
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.All.ToString(),
                    Localization.GetString("globalCaptionAll"),PointFaceOrHostBasedFilter.All),
                new
                    DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyFaceBased.ToString(),
                        Localization.GetString("globalCaptionOnlyFaceBased"),PointFaceOrHostBasedFilter.OnlyFaceBased),
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyHosted.ToString(),
                    Localization.GetString("globalCaptionOnlyHosted"),PointFaceOrHostBasedFilter.OnlyHosted),
            };
        }

        public override PointFaceOrHostBasedFilter CurrentItem
        {
            // No local copy is kept. The shared configuration object holds the selection, so
            // anything else holding the same model sees the change at once.
            get => _model.FaceOrHostBasedFilter;
            set
            {
                _model.FaceOrHostBasedFilter = value;
                OnPropertyChanged();
            }
        }

        public void SetVisibility(Visibility visibility)
        {
            IsVisible = visibility;
        }
    }
}
