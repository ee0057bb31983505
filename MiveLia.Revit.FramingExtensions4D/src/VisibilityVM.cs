using System.ComponentModel;
using System.Xml.Serialization;
using Autodesk.Revit.DB;


public class VisibilityVM : INotifyPropertyChanged
{
    private bool _back;
    private bool _front = true;
    private bool _side = true;
    /// <summary>
    /// Backing field for IsMainGeomentryFrontReadOnly; true means the front option is locked on.
    /// </summary>
    private bool _isMainGeomentryFrontReadOnly = true;

    public VisibilityVM()
    {
    }

    /// <summary>
    /// Copies only the three position flags; the include option and the read-only state keep their
    /// defaults.
    /// </summary>
    public VisibilityVM(VisibilityVM from)
    {
        this.Back = from.Back;
        this.Front = from.Front;
        this.Side = from.Side;
    }

    /// <summary>
    /// Get or set the front position of a element in a view  
    /// </summary>
    public bool Front
    {
        get => _front;
        set
        {
            _front = value;
            this.OnPropertyChanged(nameof(Front));
        }
    }

    /// <summary>
    /// Get or set the side position of a element in a view  
    /// </summary>
    public bool Side
    {
        get => this._side;
        set
        {
            this._side = value;
            this.OnPropertyChanged(nameof(Side));
        }
    }

    /// <summary>
    /// Get or set the back position of a element in a view
    /// </summary> 
    public bool Back
    {
        get => _back;
        set
        {
            _back = value;
            this.OnPropertyChanged(nameof(Back));
        }
    }

    /// <summary>
    /// Plain auto-property with no change notification.
    /// </summary>
    public bool IncludePrecastConcreateToConreate { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string name)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    /// <summary>
    /// Set to false when both back and side are disabled
    /// </summary> 
    [XmlIgnore]
    public bool IsMainGeomentryFrontReadOnly
    {
        get => this._isMainGeomentryFrontReadOnly;
        set
        {
            this._isMainGeomentryFrontReadOnly = value;
            this.OnPropertyChanged(nameof(IsMainGeomentryFrontReadOnly));
        }
    }


    /// <summary>
    /// For MainGeometryOnFront or side/Back selector
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
        // Setting Front raises PropertyChanged again; if this handler is subscribed to itself the
        // second pass finds nothing to change and stops.
        try
        {
            if (!this.Side && !this.Back)
            {
                if (this.IsMainGeomentryFrontReadOnly)
                {
                    this.IsMainGeomentryFrontReadOnly = false;
                }
            }
            else
            {
                if (!this.IsMainGeomentryFrontReadOnly)
                {
                    this.IsMainGeomentryFrontReadOnly = true;
                }

                if (!this.Front)
                {
                    this.Front = true;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Shallow copy that also copies the PropertyChanged subscribers, so the copy notifies the same
    /// listeners.
    /// </summary>
    public VisibilityVM GetCopy()
    {
        return (VisibilityVM) MemberwiseClone();
    }
}
