/*
 * Defines the tab providers for the main element geometry and smart dimensions nodes. Each
 * constructor sets a tag, a display name and a side image. Each provider also exposes a public
 * RefreshTabImages(SmartAssembliesSettingsVM), which the tree window calls by reflection whenever
 * a watched setting changes. Most of these methods build an inner image file name by adding short
 * suffix codes for the relevant settings, in a fixed order, to a base name. The assignment is the
 * last step, so any exception caught before it leaves the previous image in place.
 */
using VelreTia.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using Microsoft.Xaml.Behaviors;
using System.ComponentModel;
using System.Text;
using Prism.Events;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Configuration;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using VelreTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using VelreTia.CommonControls.UI.TreeConfiguration.Classes;
using Ac.Mui;

namespace VelreTia.Revit.FramingExtensions4D.Forms
{
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            this.TAG = "CommonDimensioningInView";
            this.DisplayName = "Common Dimensioning in View";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        
          
       
        }

      


        /// <summary>
        /// Adds F, S and B in that order for whichever views the main element priorities enable.
        /// All three give CommonDimensioningFSB.png, and none gives CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "CommonDimensioning";

                if (settings.MainElementPriorities.Front())
                { resource += "F"; }
                if (settings.MainElementPriorities.Side())
                { resource += "S"; }
                if (settings.MainElementPriorities.Back())
                { resource += "B"; }
                resource += ".png";
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + resource;
            }
            catch { }
        }
    }

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            this.TAG = "DimensioningRules";
            this.DisplayName = "Dimensioning Rules";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }


        /// <summary>
        /// Only JointLine and NoJoints add a code; any other positioning rule leaves
        /// DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "DimensioningRules";

                if (settings.PositioningRule == DimensionPositioningRules.JointLine)
                { resource += "TL"; }
                if (settings.PositioningRule == DimensionPositioningRules.NoJoints)
                { resource += "NS"; }
           
                resource += ".png";
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + resource;
            }
            catch { }
        }
    }

   public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            this.TAG = "NonStandartCuts";
            this.DisplayName = "NonStandardCuts";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }


        /// <summary>
        /// Adds the positioning code first and then J when non-standard cuts are joined. For
        /// example, JointLine with joining on gives NonStandartCutsTLJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "NonStandartCuts";

                if (settings.PositioningRule == DimensionPositioningRules.JointLine)
                { resource += "TL"; }
                else  if (settings.PositioningRule == DimensionPositioningRules.NoJoints)
                { resource += "NS"; }


                if (settings.JoinNonStandartCuts)
                { resource += "J"; }

                resource += ".png";
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + resource;
            }
            catch { }
        }
    }

    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            this.TAG = "StandartCuts";
            this.DisplayName = "StandardCuts";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }


        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "StandartCuts";

                if (settings.PositioningRule == DimensionPositioningRules.JointLine)
                { resource += "TL"; }
                else if (settings.PositioningRule == DimensionPositioningRules.NoJoints)
                { resource += "NS"; }

                // Joining standard and non-standard cuts takes precedence, and JoinStandartCuts is
                // checked only when that option is off. For example, NoJoints with both options on
                // gives StandartCutsNSJALL.png.
                if(settings.JoinStandartAndNonStandartCuts)
                { resource += "JALL";}
                else
                if (settings.JoinStandartCuts)
                { resource += "J"; }

                resource += ".png";
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + resource;
            }
            catch { }
        }
    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            this.TAG = "Openings";
            this.DisplayName = "Openings";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }


        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "Openings";

                if (settings.PositioningRule == DimensionPositioningRules.JointLine)
                { resource += "TL"; }
                else if (settings.PositioningRule == DimensionPositioningRules.NoJoints)
                { resource += "NS"; }

                if (settings.JoinOpeningsInOneLine)
                { resource += "J"; }

                // Always adds exactly one of two codes. A value of 5 gives DO, while a value of
                // exactly 4 or less gives DC.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                { resource += "DO"; }
                else
                    resource += "DC";

               
                resource += ".png";
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + resource;
            }
            catch { }
        }
    }

    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            this.TAG = "MESlitOnEquality";
            this.DisplayName = "Split Dimensions on Equality";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }


        /// <summary>
        /// Adds J only when splitting dimensions on equality is on.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "JointDimensions";

                if(settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                { resource += "J"; }
                resource += ".png";
                this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + resource;
            }
            catch { }
        }
    }

    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            this.TAG = "SmartDimensioningTabTemplate";
            // The display name comes from a localization lookup, unlike the fixed names of the
            // other tabs.
            this.DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            this.TabOutterImage =
                "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            this.TabInnerImage =
                "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";

        }

        


        /// <summary>
        /// Empty body: the images set in the constructor stay as they are. The reflective refresh
        /// still finds this method and calls it.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
        }

    }
}
