/*
 * One dimensioning row for a Front, Back or Side position. It holds whether to create dimensions
 * there and whether to join them across positions. Name turns the position into a localized label
 * and is not serialized. Only CreateDimensions raises PropertyChanged; a UI bound to
 * JoinDimensionsBetweenPositions or Position is not told when they change in code.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using MiveLia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using System.ComponentModel;
using MiveLia.Revit.FramingExtensions4D.Annotations;
using Ac.Mui;


public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
{
    /// <summary>
    /// Front, Back or Side
    /// </summary>
    public DimensionElementsInViewPosition Position;
    private bool _createDimensions;

    public bool CreateDimensions
    {
        get => _createDimensions;
        set
        {
            _createDimensions = value;
            // Raised on every assignment, even when the value is unchanged.
            OnPropertyChanged("CreateDimensions");
        }
    }

    public bool JoinDimensionsBetweenPositions { get; set; }

    [XmlIgnore]
    public string Name
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            switch (Position)
            {
                case DimensionElementsInViewPosition.Front:
                    return Localization.GetString("labelFrontElementsInView");
                case DimensionElementsInViewPosition.Back:
                    return Localization.GetString("labelBackElementsInView");
                case DimensionElementsInViewPosition.Side:
                    return Localization.GetString("labelSideElementsInView");
                default:
                    // Any other position value shows its enum name, or its number if it has no
                    // member.
                    return Position.ToString();
            }
        }
    }

    public DimensionSideAndJoinBetweenItem()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
