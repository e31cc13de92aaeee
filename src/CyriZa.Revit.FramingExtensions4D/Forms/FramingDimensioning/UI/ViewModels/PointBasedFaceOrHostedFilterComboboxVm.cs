/*
 * Combo box view model for choosing whether dimensioning considers all elements, only face based
 * ones or only hosted ones. The selected value is not stored here but read from and written to the
 * filter configuration passed in, so the choice lives with that model.
 */
using System.Collections.ObjectModel;
using CyriZa.Common.Model;

using CyriZa.CommonControls.UI;
using CyriZa.CommonControls.UI.DisplayModel;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using Ac.Mui;

namespace CyriZa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
{
    private readonly FilterElementsConfiguration _model;

    private System.Windows.Visibility _isVisible
        = System.Windows.Visibility.Collapsed;

    public System.Windows.Visibility IsVisible {
        get {
            // A NonSelected proficiency level overrides any stored visibility with Hidden, which
            // keeps the control's layout space; otherwise the stored value is returned, which is
            // Collapsed until SetVisibility changes it.
            if (GLOBAL_SETTINGS.UserProficiencySmartDimensions
                == UserProficiencyLevel.NonSelected)
            {
                return System.Windows.Visibility.Hidden;
            }
            else {
                return _isVisible;
            }
        }
        private set => SetProperty(ref _isVisible, value);
    }


    public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
    {
        _model = model;

        Init();
    }

    /// <summary>
    /// Leaves _model unset, so CurrentItem can only be read or written on instances built with a
    /// model.
    /// </summary>
    public PointBasedFaceOrHostedFilterComboboxVm()
    {
        Init();
    }

    private void Init()
    {
        // Each option pairs the enum value's name and a localized caption with the value itself,
        // in the order all, face based, hosted.
        AvailableItems = new ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>
        {
            new DisplayModel<PointFaceOrHostBasedFilter>(
                PointFaceOrHostBasedFilter.NONE.ToString(),
                Localization.GetString("globalCaptionAll"),
                PointFaceOrHostBasedFilter.NONE),
            new DisplayModel<PointFaceOrHostBasedFilter>(
                PointFaceOrHostBasedFilter.FACE.ToString(),
                Localization.GetString("globalCaptionOnlyFaceBased"),
                PointFaceOrHostBasedFilter.FACE),
            new DisplayModel<PointFaceOrHostBasedFilter>(
                PointFaceOrHostBasedFilter.HOST.ToString(),
                Localization.GetString("globalCaptionOnlyHosted"),
                PointFaceOrHostBasedFilter.HOST)
        };
    }

    public override PointFaceOrHostBasedFilter CurrentItem {
        get => _model.FaceOrHostBasedFilter;
        set {
            _model.FaceOrHostBasedFilter = value;

            OnPropertyChanged();
        }
    }

    public void SetVisibility(System.Windows.Visibility visibility)
    {
        IsVisible = visibility;
    }
}
