/*
 * These xUnit tests cover framing view models and configuration classes: naming assembly views
 * with collision handling and error logging, locking the front-visibility flag, dimension items'
 * names and change events, configuration display names and the None entry, and matching type info.
 * Each test builds its objects directly and checks them only through asserts.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using VelreTia.Revit.FramingExtensions4D.Classes.WorkShop;
using VelreTia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using VelreTia.Revit.FramingExtensions4D.Forms.Dimensions;
using VelreTia.Revit.FramingExtensions4D.Forms.Dimensions.SectionParrots;
using VelreTia.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace VelreTia.Tests
{
    public class FramingTests
    {
        [Fact]
        public void ViewConfigItem_SetViewNameSetsAFreeNameAndNumbersATakenOne()
        {
            var document = new Document();
            // This view exists only to take the name "Section A", so the later attempt to use that
            // name collides.
            new View(document, "Section A");
            var view = new View(document, "Draft");
            var item = new ViewConfigItem();
            // The error log is static and shared, so it is emptied first. Assert.Single then
            // counts only the entry this test causes.
            AssemblyErrorLoger.Items.Clear();

            Assert.True(item.SetViewName(view, "Plan"));
            Assert.Equal("Plan", view.Name);

            // The prefix "Section " plus the name "A" gives the taken name "Section A". The view
            // is expected to get "Section A1", the call to return false and one Critical entry to
            // be logged for this view.
            Assert.False(item.SetViewName(view, "A", "Section ", true));
            Assert.Equal("Section A1", view.Name);
            var logged = Assert.Single(AssemblyErrorLoger.Items);
            Assert.Equal(ReportItemType.Critical, logged.Type);
            Assert.Same(view, logged.Element);
            Assert.Equal("The assembly view could not be named Section A.", logged.Message);

            // A whitespace-only name is expected to return true and leave the current name as it
            // is.
            Assert.True(item.SetViewName(view, " "));
            Assert.Equal("Section A1", view.Name);
        }

        [Fact]
        public void VisibilityVM_SideOrBackKeepsFrontOnAndReadOnly()
        {
            var visibility = new VisibilityVM { Front = false };
            // The handler is attached here so that setting Side and Back below runs it.
            visibility.PropertyChanged += visibility.SettingsChangeed;

            // With Side off and Front off, Front stays off and is expected to stay editable.
            // Turning Back on then forces Front on and makes it read-only.
            visibility.Side = false;
            Assert.False(visibility.IsMainGeomentryFrontReadOnly);
            Assert.False(visibility.Front);

            visibility.Back = true;
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);
            Assert.True(visibility.Front);
        }

        [Fact]
        public void DimensionSideAndJoinBetweenItem_NamesItsPositionAndReportsCreateDimensions()
        {
            static string Name(DimensionElementsInViewPosition position) => new DimensionSideAndJoinBetweenItem { Position = position }.Name;
            Assert.Equal("Front elements in view", Name(DimensionElementsInViewPosition.Front));
            Assert.Equal("Back elements in view", Name(DimensionElementsInViewPosition.Back));
            Assert.Equal("Side elements in view", Name(DimensionElementsInViewPosition.Side));

            var item = new DimensionSideAndJoinBetweenItem();
            var changed = new List<string>();
            item.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            item.CreateDimensions = true;
            // The list holds exactly one entry, so setting this flag must raise no notification
            // for any other property.
            Assert.Equal(["CreateDimensions"], changed);
        }

        [Fact]
        public void FrameConfigurationBase_DisplayNameFallsBackToNameAndGetNone()
        {
            // The last argument is whitespace, and DisplayName is expected to fall back to the
            // Name until a real display name is set.
            var configuration = new FrameConfigurationBase("Wall 140", "g1", ConfigurationType.NONE, 0, " ");
            Assert.Equal("Wall 140", configuration.DisplayName);
            configuration.DisplayName = "Exterior wall";
            Assert.Equal("Exterior wall", configuration.DisplayName);

            // GetNone is expected to give a placeholder entry with the name "None", the GUID "-1"
            // and the NONE type.
            var none = FrameConfigurationBase.GetNone();
            Assert.Equal("None", none.Name);
            Assert.Equal("-1", none.Guid);
            Assert.Equal(ConfigurationType.NONE, none.Ct);
        }

        [Fact]
        public void OriginalTypeInfo_IsEqualToComparesNameFamilyAndUidOnly()
        {
            // The constructor's first argument pairs with TypeFamilyName and its second with
            // TypeName: "Stud"/"2x6" matches Info("2x6", "Stud", …). The sizes 0.1 and 0.2 differ
            // from the 9s below, yet the first check is still true, so width and depth are not
            // compared.
            var original = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "2x6", "uid-1", 0.1, 0.2);
            CommonTypeInfoBase Info(string name, string family, string uid) =>
                new() { TypeName = name, TypeFamilyName = family, TypeUID = uid, Width = 9, Depth = 9 };

            Assert.True(original.IsEqaulTo(Info("2x6", "Stud", "uid-1")));
            Assert.False(original.IsEqaulTo(Info("2x4", "Stud", "uid-1")));
            Assert.False(original.IsEqaulTo(Info("2x6", "Plate", "uid-1")));
            Assert.False(original.IsEqaulTo(Info("2x6", "Stud", "uid-2")));
            // The casts pick each of the two IsEqaulTo overloads; null is expected to give false
            // in both.
            Assert.False(original.IsEqaulTo((CommonTypeInfoBase)null));
            Assert.False(original.IsEqaulTo((SerializedType)null));
        }
    }
}
