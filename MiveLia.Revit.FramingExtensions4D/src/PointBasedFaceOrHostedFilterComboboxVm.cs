/*
 * View model for a combo box that picks the All, OnlyFacebase or OnlyHosted element filter. The
 * selection is read from and written straight into the FilterElementsConfiguration it wraps, so no
 * copy can drift from the model. Visibility starts Hidden, changes only through SetVisibility, and
 * is forced to Hidden for users at the Basic proficiency level.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using MiveLia.Common.Model;
using MiveLia.CommonControls.UI;
using MiveLia.CommonControls.UI.DisplayModel;
using MiveLia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using MiveLia.Revit.FramingExtensions4D;

public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
{
    private readonly FilterElementsConfiguration _model;

    public Visibility IsVisible
    {
        get
        {
            // The global level is read on every get. The stored visibility is kept and returned
            // again once the level is no longer Basic.
            if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == UserProficiencyLevel.Basic)
            {
                return Visibility.Hidden;
            }

            return _isVisible;
        }
        private set => SetProperty(ref _isVisible, value);
    }

    private Visibility _isVisible = Visibility.Hidden;

    public PointBasedFaceOrHostedFilterComboboxVm(
        FilterElementsConfiguration model)
    {
        this._model = model;
        Init();
    }

    /// <summary>
    /// Leaves _model null, so CurrentItem must not be read or set on instances built this way.
    /// </summary>
    public PointBasedFaceOrHostedFilterComboboxVm()
    {
        Init();
    }

    private void Init()
    {
        // Each entry pairs the enum name as key with a localized caption and the enum value; the
        // order here is the order shown.
        this.AvailableItems = new ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>
        {
             new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.All.ToString(), Ac.Mui.Localization.GetString("globalCaptionAll"),PointFaceOrHostBasedFilter.All),
             new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyFacebase.ToString(), Ac.Mui.Localization.GetString("globalCaptionOnlyFaceBased"),PointFaceOrHostBasedFilter.OnlyFacebase),
             new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyHosted.ToString(), Ac.Mui.Localization.GetString("globalCaptionOnlyHosted"),PointFaceOrHostBasedFilter.OnlyHosted)
        };
    }

    /// <summary>
    /// The Selected item of the ComboBox
    /// </summary>
    public override PointFaceOrHostBasedFilter CurrentItem
    {
        get => _model.FaceOrHostBasedFilter;
        set
        {
            // Writes straight to the model before notifying, so a binding that re-reads
            // CurrentItem gets the stored value.
            _model.FaceOrHostBasedFilter = value;
            OnPropertyChanged(nameof(CurrentItem));
        }
    }

    public void SetVisibility(Visibility visibility)
    {
        IsVisible = visibility;
    }
}
