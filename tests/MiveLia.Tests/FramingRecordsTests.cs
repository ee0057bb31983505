/*
 * xUnit tests for the add-in's data and view-model records. They cover how view naming reports a
 * failure and logs it to the static AssemblyErrorLoger, and which mark parameters get written.
 * They cover the front-position locking that DimensionConfigurationMainViewModel.Load attaches and
 * the naming and notifications of dimension side items. They also cover the fallbacks and XML
 * shape of frame configurations, how a saved type is matched by name, family and id, and how App
 * start-up registers a library folder that shut-down removes again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MiveLia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using MiveLia.Revit.FramingExtensions4D;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using MiveLia.Revit.FramingExtensions4D.Classes.WorkShop;
using MiveLia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using MiveLia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiveLia.Utilities.AppDomainUtils;
using MiveLia.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace MiveLia.Tests
{
    public class ViewNamingTests
    {
        [Fact]
        public void TakenNameIsRetriedWithNumbersAndLoggedAsFailure()
        {
            // Three views are created so that "Section 12" and "Section 1" are taken and "Other"
            // is the view being renamed.
            var document = new Document();
            new Autodesk.Revit.DB.View(document, "Section 12");
            new Autodesk.Revit.DB.View(document, "Section 1");
            var view = new Autodesk.Revit.DB.View(document, "Other");
            var item = new ViewConfigItem();
            // The error log is a static list shared by all tests, so it is cleared before the
            // counts below are checked.
            AssemblyErrorLoger.Items.Clear();

            // A prefix is put in front of the requested name, so "Free" with "A-" becomes
            // "A-Free".
            Assert.True(item.SetViewName(view, "Free", "A-"));
            Assert.Equal("A-Free", view.Name);

            // With retry on, the view ends up as "Section 2", a name no other view holds, yet the
            // call still returns false because the requested name was not set, and exactly one
            // Error item naming that view is logged.
            Assert.False(item.SetViewName(view, "Section 12", tryToSetOtherNameIfFailedToSetPassedOne: true));
            Assert.Equal("Section 2", view.Name);
            ReportItem logged = Assert.Single(AssemblyErrorLoger.Items);
            Assert.Equal((ReportItemType.Error, view), (logged.Type, logged.View));
            Assert.Equal("The view name \"Section 12\" could not be set.", logged.Message);

            // With addErrorsToLog false, the failed call adds nothing, so the log still holds one
            // item.
            Assert.False(item.SetViewName(view, "Section 1", tryToSetOtherNameIfFailedToSetPassedOne: true, addErrorsToLog: false));
            Assert.Single(AssemblyErrorLoger.Items);

            // Without retry, the name stays as it was and the failure is still logged, which
            // brings the count to 2.
            Assert.False(item.SetViewName(view, "Section 12"));
            Assert.Equal("Section 2", view.Name);
            Assert.Equal(2, AssemblyErrorLoger.Items.Count);
            // A null view counts as success and throws nothing.
            Assert.True(item.SetViewName(null, "x"));
        }
    }

    public class MarkParametersTests
    {
        [Fact]
        public void FramingLayerAndBaseMarksAreWrittenOntoTheElement()
        {
            var element = new Element(new Document(), "Framing", "Framing Layer", "Mark", "FM Wood Grade");
            // Passing true writes all four values, wood grade included, onto the element's
            // parameters of those names.
            new MarkParametersWithFramingLayer { Framing = "W1", FramingLayer = "Core", Mark = "S-12", WoodGrade = "C24" }.Apply(element, true);

            Assert.Equal("W1", element.LookupParameter("Framing").AsString());
            Assert.Equal("Core", element.LookupParameter("Framing Layer").AsString());
            Assert.Equal("S-12", element.LookupParameter("Mark").AsString());
            Assert.Equal("C24", element.LookupParameter("FM Wood Grade").AsString());

            var partial = new Element(new Document(), "Mark", "FM Wood Grade");
            // Without the second argument, Mark is written but the wood grade parameter stays null
            // even though a value is given, and the missing framing parameters cause no failure.
            new MarkParametersWithFramingLayer { Mark = "S-13", WoodGrade = "C30" }.Apply(partial);
            Assert.Equal("S-13", partial.LookupParameter("Mark").AsString());
            Assert.Null(partial.LookupParameter("FM Wood Grade").AsString());
        }
    }

    public class DimensionSettingsTests
    {
        [Fact]
        public void SideOrBackPositionLocksTheFrontPositionOnAfterLoad()
        {
            var configuration = new DimensionConfigurationMainViewModel();
            VisibilityVM visibility = configuration.Visibility;
            visibility.Side = false;
            visibility.Front = false;
            // Before Load, turning Side and Front off still leaves the front position read-only.
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);

            // Load is what connects Back to the front lock: after it, Back off unlocks the front
            // and leaves it off, and Back on locks it again and switches Front on.
            configuration.Load();
            visibility.Back = false;
            Assert.False(visibility.IsMainGeomentryFrontReadOnly);
            Assert.False(visibility.Front);

            visibility.Back = true;
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);
            Assert.True(visibility.Front);

            var seen = new List<string>();
            visibility.PropertyChanged += (sender, e) => seen.Add(e.PropertyName);
            // A change made through GetCopy reaches the handler attached to the original, and only
            // "Side" is reported, with no dependent notifications.
            visibility.GetCopy().Side = true;
            Assert.Equal(new[] { "Side" }, seen);
            // The Back-driven unlocking is not carried into a VisibilityVM made by the copy
            // constructor: setting Back false there leaves the front read-only.
            var plain = new VisibilityVM(visibility) { Back = false };
            Assert.True(plain.IsMainGeomentryFrontReadOnly);
        }

        [Fact]
        public void SideItemsAreNamedByPositionAndNotifyTheirChoice()
        {
            var item = new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Back };
            // Name follows Position; a value outside the named enum members, such as 7, gives its
            // number as text.
            Assert.Equal("Back elements in view", item.Name);
            item.Position = DimensionElementsInViewPosition.Side;
            Assert.Equal("Side elements in view", item.Name);
            item.Position = (DimensionElementsInViewPosition)7;
            Assert.Equal("7", item.Name);

            var changed = new List<string>();
            item.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // Only CreateDimensions raises PropertyChanged; setting JoinDimensionsBetweenPositions
            // reports nothing.
            item.CreateDimensions = true;
            item.JoinDimensionsBetweenPositions = true;
            Assert.Equal(new[] { "CreateDimensions" }, changed);
        }
    }

    public class FramingConfigurationTests
    {
        [Fact]
        public void NoneConfigurationAndDisplayNameFallback()
        {
            FrameConfigurationBase none = FrameConfigurationBase.GetNone();
            // GetNone gives a placeholder whose Name and DisplayName are "None", whose Guid is
            // "-1" and whose Ct is NONE.
            Assert.Equal(("None", "None", "-1", Config.ConfigurationType.NONE), (none.Name, none.DisplayName, none.Guid, none.Ct));

            // A display name made only of whitespace falls back to Name; with these arguments
            // StrMaterialType reads Steel even though the configuration type is Wood.
            var named = new FrameConfigurationBase("Wall 90", "g", Config.ConfigurationType.Wood, 1, " ");
            Assert.Equal("Wall 90", named.DisplayName);
            Assert.Equal(Autodesk.Revit.DB.Structure.StructuralMaterialType.Steel, named.StrMaterialType);
            named.DisplayName = "Shown";
            Assert.Equal("Shown", named.DisplayName);

            var writer = new StringWriter();
            // The XML written for a smart-walls configuration holds Name and Ct as elements but
            // leaves out DisplayName and ThicknessApi.
            new XmlSerializer(typeof(FrameConfigurationBaseSmartWalls)).Serialize(writer,
                new FrameConfigurationBaseSmartWalls("Curtain", "g2", Config.ConfigurationType.Siding, 0, 0.3) { DisplayName = "Shown" });
            string xml = writer.ToString();
            Assert.Contains("<Name>Curtain</Name>", xml);
            Assert.Contains("<Ct>Siding</Ct>", xml);
            Assert.DoesNotContain("Shown", xml);
            Assert.DoesNotContain("ThicknessApi", xml);
        }

        [Fact]
        public void MissingTypeIsMatchedByNameFamilyAndId()
        {
            var saved = new SerializedType { TypeName = "38x140", TypeFamilyName = "Stud", TypeUID = "u1", Width = 0.038, Depth = 0.14 };
            var missing = new OriginalTypeInfoNotFoundInCurrentProject(saved);
            // Width and Depth are copied from the saved type.
            Assert.Equal((0.038, 0.14), (missing.Width, missing.Depth));

            // Matching uses TypeName, TypeFamilyName and TypeUID only: a different Width still
            // matches, a UID differing only in case ("U1") does not, a different family does not,
            // and null gives false.
            Assert.True(missing.IsEqaulTo(new SerializedType { TypeName = "38x140", TypeFamilyName = "Stud", TypeUID = "u1", Width = 1 }));
            Assert.True(missing.IsEqaulTo((CommonTypeInfoBase)saved));
            Assert.False(missing.IsEqaulTo(new CommonTypeInfoBase { TypeName = "38x140", TypeFamilyName = "Stud", TypeUID = "U1" }));
            Assert.False(missing.IsEqaulTo((SerializedType)null));
            Assert.False(new OriginalTypeInfoNotFoundInCurrentProject("Stud", "38x140", "u1", 0, 0).IsEqaulTo(new SerializedType { TypeName = "38x140", TypeFamilyName = "Joist", TypeUID = "u1" }));
        }
    }

    public class AppStartTests
    {
        [Fact]
        public void StartupSetsUpTheSessionAndRegistersTheLibraryUntilShutdown()
        {
            var application = new UIControlledApplication();
            var app = new App();

            // OnStartup sets the display name and help URL in the session and creates a Library
            // folder under a MiveLia/Framing path. It registers that folder under the "T4B Framing
            // Extensions 4D" key, and OnShutdown removes every library path again.
            Assert.Equal(Result.Succeeded, app.OnStartup(application));
            Assert.Equal("Framing Extensions 4D", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal(App.HelpUrl, ConfigAppDomain.GetHelpUrl());
            string library = ApplicationData.GetFolderInApplicationDataAndToolFolder("Library", false);
            Assert.Contains(Path.Combine("MiveLia", "Framing"), library);
            Assert.True(Directory.Exists(library));
            Assert.Equal(library, application.ControlledApplication.GetLibraryPaths()["T4B Framing Extensions 4D"]);

            Assert.Equal(Result.Succeeded, app.OnShutdown(application));
            Assert.Empty(application.ControlledApplication.GetLibraryPaths());
        }
    }
}
