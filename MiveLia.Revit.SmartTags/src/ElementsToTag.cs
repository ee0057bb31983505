using Autodesk.Revit.DB;
using MiveLia.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using MiveLia.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using System.Collections.Generic;

namespace MiveLia.Revit.SmartTags;

/// <summary>
/// Element to tag item
/// </summary>
internal class ElementsToTag
{
    #region Properties
    /// <summary>
    /// Target view
    /// </summary>
    public View View { get; set; }

    /// <summary>
    /// Elements to tag
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }

    /// <summary>
    /// Configuration used to create label
    /// </summary>
    public TaggingConfiguration TagConfig { get; set; }
    #endregion Properties
}
