/*
 * Builds the caption, tree icon, preview key and visibility of every node in a framing settings
 * tree for one configuration, and applies them to the live tree tabs. Each static factory starts
 * from a fresh instance, whose field initializers and parameterless constructor supply defaults,
 * and then layers its overrides on top; a later assignment always replaces an earlier one. Floor
 * and roof build a wood host set, Log and Nailer start from a wall instance, Siding starts from
 * Log, and Vertical Siding and Batten start from Siding. The host-type constructor takes over the
 * floor or roof nodes through SetTo. Callers then use SetTo with the tab collection to copy nodes
 * onto tabs by TAG, SetTabNames to rename rule-parameter providers, and GetPreviewImage to pick a
 * preview key.
 */
using Ac.Products;
using VelreTia.Revit.FramingExtensions4D.Classes.Mark;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using VelreTia.Wpf.Extensions.ObservableCollections;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses;
using Autodesk.Revit.DB.Structure;
using System.Text;
using System;
using System.Windows;
using System.Linq;
using System.ComponentModel;
using VelreTia.Revit.FramingExtensions4D.Forms;
using VelreTia.Revit.FramingExtensions4D.Forms.RP;
using VelreTia.Wpf.Utilities;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace VelreTia.Revit.FramingExtensions4D.Forms
{
   /// <summary>
   /// Each node property holds a TreeNodeInfoVM reference; the nested object initializers in the
   /// factories only compile for a reference type. Copying one instance into another with SetTo
   /// therefore makes both share the same node objects, and a change made through either instance
   /// shows in both. Ft and Ct are plain values that SetTo copies. GetPreviewImage reads both of
   /// them, and SetTabNames reads Ct.
   /// </summary>
   public class TreeNodesInfoVM
   {
      /// <summary>
      /// Produces the wood floor-host node set. Each node keeps the caption and preview key it got
      /// from the field initializers and the constructor. It then gets an icon from the FloorFrame
      /// image folder, a few floor-specific captions, a fixed visibility pattern, and 'Floor' added
      /// in front of most preview keys.
      /// </summary>
      public static TreeNodesInfoVM GetFloorInfo()
      {
         // The parameterless constructor is used so that no host-type logic runs; the host-type
         // constructor calls this method, so using it here would recurse. Each nested `X = {
         // ResourceImage = ... }` sets a property on the node object the field initializer already
         // created instead of replacing that object, so the node's caption and preview key stay as
         // they were.
         var fi = new TreeNodesInfoVM()
         {
            Ft = FrameHostType.FloorFrame, Ct = ConfigurationType.Wood,
            CommonSettings =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png"
               },
            WallFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png"
               },
            WindowFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png"
               },
            DoorFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png"
               },
            OpeningFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png"
               },
            LConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png"
               },
            TConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png"
               },
            FConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png"
               },
            VConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png"
               },
            Ridge =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png"
               },
            Nogging =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png"
               },
            Nogging2 =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png"
               },
            VerticalNogging =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png"
               },
            Brace =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png"
               },
            HorAdditionalElements = {
               ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png"
            },
            VerAdditionalElements =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png"
               },
            CutOpenings =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png"
               },
            DetailsOnHorElements =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png"
               },
            DetailsOnStud = {
               ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png"
            },
            VertHolesElements =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png"
               }
         };
         // CommonSettings gets a fixed key here and is left out of the prefix loop below, so it
         // does not become 'FloorCommonSettings'-style text.
         fi.CommonSettings.PreviewResourceImage = "FloorWallFrame";
         // These captions switch to floor-specific localization keys. VerAdditionalElements is
         // given the same key its field initializer already used, so its caption is simply
         // reloaded.
         fi.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
         // DetailsOnStud and DetailsOnHorElements get separate floor keys, but both nodes use the
         // same DetailsOnHorizontal.png icon set above.
         fi.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
         fi.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
         fi.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
         fi.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");


         // Only these six flags are set here. Every other node keeps the IsVisible value its
         // TreeNodeInfoVM defaults give it.
         fi.WindowFraming.IsVisible = true;
         fi.DoorFraming.IsVisible = false;
         fi.Ridge.IsVisible = true;
         fi.LConnection.IsVisible = false;
         fi.TConnection.IsVisible = false;
         fi.VConnection.IsVisible = false;

         // Ridge stays visible and gets a floor-specific caption in place of the field's
         // 'globalCaptionRidgeStud'.
         fi.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

         // Each assignment below puts 'Floor' in front of the node's current preview key, so a
         // node holding key K ends with 'FloorK'. Each factory call builds a fresh instance, so
         // the prefix is applied once. Running these lines again on the same nodes would stack the
         // prefix, giving 'FloorFloorK'.
         var addBefore = "Floor";
         fi.WallFraming.PreviewResourceImage = addBefore + fi.WallFraming.PreviewResourceImage;
         fi.WindowFraming.PreviewResourceImage = addBefore + fi.WindowFraming.PreviewResourceImage;
         fi.DoorFraming.PreviewResourceImage = addBefore + fi.DoorFraming.PreviewResourceImage;
         fi.OpeningFraming.PreviewResourceImage = addBefore + fi.OpeningFraming.PreviewResourceImage;
         fi.LConnection.PreviewResourceImage = addBefore + fi.LConnection.PreviewResourceImage;
         fi.TConnection.PreviewResourceImage = addBefore + fi.TConnection.PreviewResourceImage;
         fi.FConnection.PreviewResourceImage = addBefore + fi.FConnection.PreviewResourceImage;
         fi.VConnection.PreviewResourceImage = addBefore + fi.VConnection.PreviewResourceImage;

         fi.Ridge.PreviewResourceImage = addBefore + fi.Ridge.PreviewResourceImage;
         fi.Nogging.PreviewResourceImage = addBefore + fi.Nogging.PreviewResourceImage;
         fi.Nogging2.PreviewResourceImage = addBefore + fi.Nogging2.PreviewResourceImage;
         fi.VerticalNogging.PreviewResourceImage = addBefore + fi.VerticalNogging.PreviewResourceImage;
         // Brace's key is assigned back unchanged, so Brace keeps its key without a prefix.
         // HorAdditionalElements, VerAdditionalElements, CutOpenings and the hole and details
         // nodes are left out of the prefix as well.
         fi.Brace.PreviewResourceImage = fi.Brace.PreviewResourceImage;

         // When the host-type constructor calls this method, it copies these node references into
         // its own instance through SetTo.
         return fi;
      }

      /// <summary>
      /// Mirrors GetFloorInfo with RoofFrame as the host and icons from the RoofFrame folder.
      /// Captions reuse the floor localization keys, and the visibility pattern is the same. Only
      /// Ft, the icon folder, CommonSettings' key and the 'Roof' prefix differ.
      /// </summary>
      public static TreeNodesInfoVM GetRoofInfo()
      {
         // Uses the parameterless constructor for the same reason as GetFloorInfo, which keeps the
         // host-type constructor from calling back into itself. Ct is Wood here as well.
         var fi = new TreeNodesInfoVM()
         {
            Ft = FrameHostType.RoofFrame, Ct = ConfigurationType.Wood,
            CommonSettings =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png"
               },
            WallFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png"
               },
            WindowFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png"
               },
            DoorFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png"
               },
            OpeningFraming =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png"
               },
            LConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png"
               },
            TConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png"
               },
            FConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png"
               },
            VConnection =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png"
               },
            Ridge =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png"
               },
            Nogging =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png"
               },
            Nogging2 =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png"
               },
            VerticalNogging =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png"
               },
            Brace =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png"
               },
            HorAdditionalElements = {
               ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png"
            },
            VerAdditionalElements =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png"
               },
            CutOpenings =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png"
               },
            DetailsOnHorElements =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png"
               },
            DetailsOnStud = {
               ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png"
            },
            VertHolesElements =
               {
                  ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png"
               }
         };
         // Set directly as 'RoofWallFrame' and left out of the prefix loop below.
         fi.CommonSettings.PreviewResourceImage = "RoofWallFrame";
         fi.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
         // These are the same floor localization keys GetFloorInfo uses, so roof and floor trees
         // show the same captions for these nodes.
         fi.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
         fi.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
         fi.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
         fi.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");


         fi.WindowFraming.IsVisible = true;
         fi.DoorFraming.IsVisible = false;
         fi.Ridge.IsVisible = true;
         fi.LConnection.IsVisible = false;
         fi.TConnection.IsVisible = false;
         fi.VConnection.IsVisible = false;

         fi.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

         // Prefix example: the WindowFraming default key "OpeningFrame" becomes
         // "RoofOpeningFrame", and DoorFraming "DoorFraming" becomes "RoofDoorFraming".
         var addBefore = "Roof";
         fi.WallFraming.PreviewResourceImage = addBefore + fi.WallFraming.PreviewResourceImage;
         fi.WindowFraming.PreviewResourceImage = addBefore + fi.WindowFraming.PreviewResourceImage;
         fi.DoorFraming.PreviewResourceImage = addBefore + fi.DoorFraming.PreviewResourceImage;
         fi.OpeningFraming.PreviewResourceImage = addBefore + fi.OpeningFraming.PreviewResourceImage;
         fi.LConnection.PreviewResourceImage = addBefore + fi.LConnection.PreviewResourceImage;
         fi.TConnection.PreviewResourceImage = addBefore + fi.TConnection.PreviewResourceImage;
         fi.FConnection.PreviewResourceImage = addBefore + fi.FConnection.PreviewResourceImage;
         fi.VConnection.PreviewResourceImage = addBefore + fi.VConnection.PreviewResourceImage;

         fi.Ridge.PreviewResourceImage = addBefore + fi.Ridge.PreviewResourceImage;
         fi.Nogging.PreviewResourceImage = addBefore + fi.Nogging.PreviewResourceImage;
         fi.Nogging2.PreviewResourceImage = addBefore + fi.Nogging2.PreviewResourceImage;
         fi.VerticalNogging.PreviewResourceImage = addBefore + fi.VerticalNogging.PreviewResourceImage;
         // As in the floor set, Brace and the additional-element, hole, details and cut-opening
         // nodes keep their keys without a prefix.
         fi.Brace.PreviewResourceImage = fi.Brace.PreviewResourceImage;

         return fi;
      }

      /// <summary>
      /// Produces the wood log node set on a wall host. Because it starts from a wall instance, the
      /// constructor copies no floor or roof nodes. It then replaces the icons with ones from the
      /// Log folder and gives most nodes the 'LogOpeningFrame' preview key. The connection nodes
      /// are shown and most detail nodes are hidden.
      /// </summary>
      public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
      {
         // With WallFrame the constructor skips its floor, roof and host-folder branches, and with
         // the default Wood material it skips the steel branch too. The only thing it sets is
         // Nogging2's 'Bridging' key, which is replaced further down.
         TreeNodesInfoVM fi = new TreeNodesInfoVM( FrameHostType.WallFrame);
         // Ct has to be set because the wall constructor leaves it at the enum's default value.
         // GetPreviewImage maps WoodLog to the 'Log' prefix.
         fi.Ct = ConfigurationType.WoodLog;
         // Icons are WPF pack URIs into this assembly's resources. Here they point into the
         // Tree\\Log folder instead of the shared Tree folder.
         fi.CommonSettings.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
         fi.CommonSettings.PreviewResourceImage = "LogWallFrame";
         fi.WallFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
         fi.WindowFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
         // Window, door and opening nodes all share 'LogOpeningFrame' at this point. DoorFraming's
         // key is replaced again near the end of this method.
         fi.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
         fi.DoorFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
         fi.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
         fi.OpeningFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
         fi.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
         fi.LConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
         fi.TConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
         fi.FConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
         fi.VConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
         fi.Ridge.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
         // All three nogging rows share 'LogOpeningFrame'. VerticalNogging takes
         // SecondaryNoging.png, while both horizontal rows take Noging.png.
         fi.Nogging.PreviewResourceImage = "LogOpeningFrame";
         fi.Nogging.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
         fi.Nogging2.PreviewResourceImage = "LogOpeningFrame";
         fi.Nogging2.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
         fi.VerticalNogging.PreviewResourceImage = "LogOpeningFrame"; 
         fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
         // A fixed English caption rather than a localized one. GetSidingInfo and GetBattenInfo,
         // which build on this set, replace it with their own.
         fi.Nogging.DisplayName = "Wood Log";
         fi.Brace.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
         // For logs, Brace and Ridge are hidden without any condition. The Siding and Batten sets
         // built from this one recompute both through the concrete-tool check.
         fi.Brace.IsVisible = false;
         fi.Ridge.IsVisible = false;

         // All four connection nodes and both additional-element nodes are shown, while cut
         // openings, holes and both details nodes are hidden. CommonSettings, the framing nodes
         // and the three nogging nodes keep whatever IsVisible they already had.
         fi.LConnection.IsVisible = true;
         fi.TConnection.IsVisible = true;
         fi.VConnection.IsVisible = true;
         fi.FConnection.IsVisible = true;
         fi.CutOpenings.IsVisible = false;
         fi.HorAdditionalElements.IsVisible = true;
         fi.DetailsOnStud.IsVisible = false;
         fi.VerAdditionalElements.IsVisible = true;
         fi.VertHolesElements.IsVisible = false;
         fi.DetailsOnHorElements.IsVisible = false;
         
         // These assignments come after the earlier ones in this method, so they win. DoorFraming
         // ends as 'LogWallFraming_Bottom_Plate_Cut' instead of 'LogOpeningFrame', and the
         // connection nodes swap their constructor keys for 'LogOpeningFrame'.
         fi.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
         fi.LConnection.PreviewResourceImage = "LogOpeningFrame";
         fi.TConnection.PreviewResourceImage = "LogOpeningFrame";
         fi.FConnection.PreviewResourceImage = "LogOpeningFrame";
         fi.VConnection.PreviewResourceImage = "LogOpeningFrame";
         // Replaces the Log-folder Nogging2 icon set above with the shared Tree\\Noging.png.
         fi.Nogging2.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
         return fi;
      }

      /// <summary>
      /// Produces a wall-host node set with icons from the Nail folder. CommonSettings gets the
      /// 'NailerWallFrame' key. Every other preview key stays as the wall constructor left it.
      /// </summary>
      public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
      {
         TreeNodesInfoVM fi = new TreeNodesInfoVM( FrameHostType.WallFrame);
         // Ct is taken from cf exactly as passed. The visibility helpers below do not depend on
         // it, but GetPreviewImage and SetTabNames do.
         fi.Ct = cf;
         fi.CommonSettings.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
         fi.CommonSettings.PreviewResourceImage = "NailerWallFrame";
         fi.WallFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
         fi.WindowFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
         fi.DoorFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
         fi.OpeningFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
         fi.LConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
         fi.TConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
         fi.FConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
         fi.VConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
         fi.Ridge.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
         fi.Nogging.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
         fi.Nogging2.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
         fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
         fi.Brace.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";



         // Brace is always hidden. Nogging is hidden only when the concrete tool is active and
         // OPEN_ALL_TREE is off.
         fi.Brace.IsVisible = false;

         fi.Nogging.IsVisible = IsHorizontalNoggingVisible(fi.Ct);
         fi.Nogging2.IsVisible = true;
         // TConnection is set false here and true again before the return, so it ends visible.
         fi.TConnection.IsVisible = false;
         fi.DetailsOnStud.IsVisible = false;

         // Cut openings, vertical holes and both details nodes are hidden. Both additional-element
         // nodes are shown.
         fi.CutOpenings.IsVisible = false;
         fi.HorAdditionalElements.IsVisible = true;
         fi.VerAdditionalElements.IsVisible = true;
         fi.VertHolesElements.IsVisible = false;
         fi.DetailsOnHorElements.IsVisible = false;

         fi.TConnection.IsVisible = true;

         return fi;
      }



      /// <summary>
      /// Builds on the siding set for the same host, then changes Ct to VerticalSiding, which makes
      /// GetPreviewImage add the 'VerticalSiding' prefix. Only preview keys and icons change here.
      /// Visibility stays as GetSidingInfo left it.
      /// </summary>
      public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
      {
         TreeNodesInfoVM fi = GetSidingInfo(ft);
         fi.Ct = ConfigurationType.VerticalSiding;
         // Replaces the 'SidingWallFrame' or 'FlooringWallFrame' key that GetSidingInfo gave
         // CommonSettings.
         fi.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
         // The opening node and three of the connection nodes share 'VerticalSidingOpeningFrame'.
         // VConnection is not included and keeps 'LogOpeningFrame' from the earlier steps.
         fi.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
         fi.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
         fi.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
         fi.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
         fi.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
         // Nogging2's icon and both horizontal nogging keys are reset here. For a floor or roof
         // host this overrides the flooring values GetSidingInfo set.
         fi.Nogging2.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
         fi.Nogging.PreviewResourceImage = "LogOpeningFrame";
         fi.Nogging2.PreviewResourceImage = "LogOpeningFrame";
         // VerticalNogging's icon is assigned twice, and the second path, VerticalNoging.png, is
         // the one that stays.
         fi.VerticalNogging.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
         fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
         // CommonSettings reuses the VerticalNoging.png icon, replacing any host-specific icon
         // chosen in GetSidingInfo.
         fi.CommonSettings.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
         return fi;
      }

      /// <summary>
      /// Produces the siding set by taking the log set and renaming the horizontal and vertical
      /// nogging nodes. For a floor or roof host it turns the tree into a flooring tree with icons
      /// from a Floor_Flooring or Roof_Flooring folder. For a wall host it adjusts icons and keys
      /// specific to siding. Both paths finish in a shared tail that sets the visibility of the
      /// cut-opening, ridge, brace and detail nodes.
      /// </summary>
      public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
      {
         // GetLogInfo always builds on a wall instance, so anything specific to the host happens
         // only in the branch below.
         TreeNodesInfoVM fi =  GetLogInfo(ft);
         // Siding maps to the same 'Log' prefix as WoodLog in GetPreviewImage.
         fi.Ct = ConfigurationType.Siding;
         fi.CommonSettings.PreviewResourceImage = "SidingWallFrame";
         
         fi.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
         // On the flooring path both of these captions are replaced again.
         fi.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");

         // Any host other than WallFrame goes here. RoofFrame selects 'Roof', and every other host
         // falls back to 'Floor'.
         if (ft != FrameHostType.WallFrame)
         {
            var addBefore = "Floor";
            if (ft == FrameHostType.RoofFrame) addBefore = "Roof";

            // With a roof host this path ends in 'Tree\\Roof_Flooring\\Common_Settings.png'. With
            // any other non-wall host the folder is Floor_Flooring.
            fi.CommonSettings.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Common_Settings.png";
            // The same key is assigned again a few lines further down, so CommonSettings ends as
            // 'FlooringWallFrame'.
            fi.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
            fi.WallFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Wall_Framing.png";
            fi.WindowFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Window_Framing.png";
            // On a flooring tree the window, door and opening nodes, and the three nogging rows
            // below, all share 'LogOpeningFrame'.
            fi.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            fi.DoorFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Door_Framing.png";
            fi.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            fi.OpeningFraming.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Opening_Framing.png";
            fi.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            fi.LConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\L_Connections.png";
            fi.TConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\T_Connections.png";
            fi.FConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Free_End_Connection.png";
            fi.VConnection.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\V_Connections.png";
            fi.Ridge.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Ridge.png";
            fi.Nogging.PreviewResourceImage = "LogOpeningFrame";
            // Both horizontal nogging rows reuse the folder's Common_Settings.png icon.
            // VerticalNogging takes FLFlooring.png.
            fi.Nogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Common_Settings.png";
            fi.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            fi.Nogging2.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Common_Settings.png";
            fi.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\FLFlooring.png";
            // A fixed English caption for Nogging2. The other two nogging rows get localized
            // flooring captions further down.
            fi.Nogging2.DisplayName = "Flooring";
            fi.Brace.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Flooring\\Bracing.png";

            fi.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

            // On a flooring tree, doors, the L, T and V connections, and Brace are hidden, while
            // WallFraming, WindowFraming, FConnection, Nogging2 and VerticalNogging are shown.
            // Ridge and Nogging follow the concrete-tool check, and Brace is computed again in the
            // tail.
            fi.WallFraming.IsVisible = true;
            fi.WindowFraming.IsVisible = true;
            fi.DoorFraming.IsVisible = false;
            fi.LConnection.IsVisible = false;
            fi.FConnection.IsVisible = true;
            fi.Ridge.IsVisible = IsRidgeVisible(fi.Ct);
            fi.VConnection.IsVisible = false;
            fi.TConnection.IsVisible = false;
            fi.Nogging2.IsVisible = true;
            fi.Brace.IsVisible = false;
            fi.VerticalNogging.IsVisible = true;
            fi.Nogging.IsVisible = IsHorizontalNoggingVisible(fi.Ct);
            // These captions replace the siding captions set near the top of this method. The keys
            // are passed exactly as written.
            fi.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
            fi.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");

            // These three icons come from the plain frame folder, such as 'RoofFrame\\AddVer.png'
            // for a roof host, not from the flooring folder.
            fi.VerAdditionalElements.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "Frame\\AddVer.png";
            fi.HorAdditionalElements.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "Frame\\AddHor.png";
            fi.CutOpenings.ResourceImage =            "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "Frame\\CutOpenings.png";
         }
         else
         {
            // Wall host: siding keeps the log connection keys and gets its own vertical-siding
            // icons and a separate Nogging2 key.
            fi.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
            fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            fi.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
            fi.Nogging2.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            // Overrides the Noging.png path set two lines up, so VerticalNogging shows
            // VerticalNoging.png.
            fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // These five keys are the same values GetLogInfo already set, so they restate the log
            // set for the wall case.
            fi.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            fi.LConnection.PreviewResourceImage = "LogOpeningFrame";
            fi.TConnection.PreviewResourceImage = "LogOpeningFrame";
            fi.FConnection.PreviewResourceImage = "LogOpeningFrame";
            fi.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // The L, T and free-end connections are shown. Ridge is computed here and then again
            // in the tail.
            fi.LConnection.IsVisible = true;
            fi.FConnection.IsVisible = true;
            fi.Ridge.IsVisible = IsRidgeVisible(fi.Ct);
            fi.TConnection.IsVisible = true;
         }
         // Tail shared by both hosts. Cut openings and both additional-element nodes are shown,
         // and the holes and details nodes are hidden. Ridge and Brace follow the concrete-tool
         // check, replacing the hidden state the log step gave them.
         fi.CutOpenings.IsVisible = true;
         fi.Ridge.IsVisible = IsRidgeVisible(fi.Ct);
         fi.HorAdditionalElements.IsVisible = true;
         fi.VerAdditionalElements.IsVisible = true;
         fi.Brace.IsVisible = IsBraceVisible(fi.Ct);
         fi.DetailsOnStud.IsVisible = false;
         fi.VertHolesElements.IsVisible = false;
         fi.DetailsOnHorElements.IsVisible = false;
         return fi;
      }

      /// <summary>
      /// The result depends only on IsConcreteVisible, not on ct. IsBraceVisible and
      /// IsHorizontalNoggingVisible below work the same way.
      /// </summary>
      private static bool IsRidgeVisible(ConfigurationType ct)
      {
         return IsConcreteVisible();
      }

      private static bool IsBraceVisible(ConfigurationType ct)
      {
         return IsConcreteVisible();
      }

      private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
      {
         return IsConcreteVisible();
      }

      /// <summary>
      /// Returns true when the concrete tool is not active. When it is active, it returns true only
      /// if OPEN_ALL_TREE is set. So the one case that hides the nodes gated by this check is the
      /// concrete tool with OPEN_ALL_TREE off.
      /// </summary>
      public static bool IsConcreteVisible()
      {
         return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
      }


      /// <summary>
      /// Produces the batten set from the siding set for the same host. Ct becomes Batting, which
      /// GetPreviewImage maps to the 'Horizontal Nailer' prefix. Every opening, nogging and
      /// connection node first gets 'BattenOpeningFrame'. A floor or roof host then takes icons
      /// from a Floor_Batten or Roof_Batten folder, and a wall host takes them from the
      /// HorizontalNailer and Log folders.
      /// </summary>
      public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
      {
         TreeNodesInfoVM fi =  GetSidingInfo(ft);
         fi.Ct = ConfigurationType.Batting; 
         fi.CommonSettings.PreviewResourceImage = "SidingWallFrame";
         // Both branches below replace this caption, so it does not survive to the returned set.
         fi.Nogging.DisplayName = "Horizontal Siding";
         
         fi.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
         fi.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
         fi.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
         fi.Nogging.PreviewResourceImage = "BattenOpeningFrame";
         fi.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
         fi.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
         fi.LConnection.PreviewResourceImage = "BattenOpeningFrame";
         fi.TConnection.PreviewResourceImage = "BattenOpeningFrame";
         fi.FConnection.PreviewResourceImage = "BattenOpeningFrame";
         fi.VConnection.PreviewResourceImage = "BattenOpeningFrame";

         // Same host rule as in GetSidingInfo: RoofFrame gives 'Roof', and any other non-wall host
         // gives 'Floor'.
         if (ft != FrameHostType.WallFrame)
         {
            var addBefore = "Floor";
            if (ft == FrameHostType.RoofFrame) addBefore = "Roof";

            // For a floor host this path ends in 'Tree\\Floor_Batten\\Common_Settings.png'.
            fi.CommonSettings.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Common_Settings.png";
            fi.WallFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Wall_Framing.png";
            fi.WindowFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Window_Framing.png";
            fi.DoorFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Door_Framing.png";
            fi.OpeningFraming.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Opening_Framing.png";
            fi.LConnection.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\L_Connections.png";
            fi.TConnection.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\T_Connections.png";
            fi.FConnection.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Free_End_Connection.png";
            fi.VConnection.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\V_Connections.png";
            fi.Ridge.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Ridge.png";
            fi.Nogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Noging.png";
            fi.Nogging2.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Noging.png";
            // VerticalNogging's icon comes from the plain frame folder, such as
            // 'FloorFrame\\ContinuousNoging.png', not from the batten folder.
            fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "Frame\\ContinuousNoging.png";
            fi.Brace.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "_Batten\\Bracing.png";


            // Replaces the 'SidingWallFrame' key set at the top of this method.
            fi.CommonSettings.PreviewResourceImage = "BattenWallFrame";

            // Another fixed English caption, replacing the localized siding caption GetSidingInfo
            // gave Nogging.
            fi.Nogging.DisplayName = "Horizontal Nailer";
            // The L, T and free-end nodes switch from 'BattenOpeningFrame' to 'BattenFreeEnd'.
            // VConnection keeps 'BattenOpeningFrame'.
            fi.LConnection.PreviewResourceImage = "BattenFreeEnd";
            fi.TConnection.PreviewResourceImage = "BattenFreeEnd";
            fi.FConnection.PreviewResourceImage = "BattenFreeEnd";
            fi.WallFraming.IsVisible = true;

            // The L and T connections and Nogging2 are hidden, and the free-end and
            // VerticalNogging nodes are shown. The other flags stay as GetSidingInfo left them.
            fi.LConnection.IsVisible = false;
            fi.FConnection.IsVisible = true;
            fi.Ridge.IsVisible = IsRidgeVisible(fi.Ct);

            fi.TConnection.IsVisible = false;
            fi.Nogging2.IsVisible = false;

            fi.VerticalNogging.IsVisible = true;
         }
         else
         {
            // Wall host: VerticalNogging takes the Log-folder SecondaryNoging.png icon, and the
            // two horizontal rows get localized nailer captions.
            fi.VerticalNogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            fi.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
            fi.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
            // The second assignment wins, so Nogging shows the icon from the HorizontalNailer
            // folder. CommonSettings reuses that same icon on the next line.
            fi.Nogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            fi.Nogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
            fi.CommonSettings.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
            fi.Nogging2.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            // Replaces the 'SidingWallFrame' key for the wall case.
            fi.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

            fi.LConnection.IsVisible = true;
            fi.FConnection.IsVisible = true;
            fi.Ridge.IsVisible = IsRidgeVisible(fi.Ct);
         }
         // Runs for both hosts and replaces the vertical caption GetSidingInfo chose, including
         // the flooring caption on a floor or roof host.
         fi.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
         return fi;
      }

      /// <summary>
      /// Copies Ct, Ft and every node reference from this instance into TreeInfo. Nodes are shared,
      /// not cloned, so a later edit to a node through TreeInfo also changes it here. The host-type
      /// constructor relies on this to take over the nodes of a freshly built floor or roof set.
      /// </summary>
      public void SetTo(TreeNodesInfoVM TreeInfo)
      {
         
            // A null target is ignored and nothing is copied.
            if (TreeInfo != null)
            {
               TreeInfo.Ct = Ct;
               TreeInfo.Ft = Ft;
               // Each assignment below replaces TreeInfo's node object with this instance's
               // object. TreeInfo's previous nodes are no longer reachable through it.
               TreeInfo.CommonSettings = CommonSettings;

               TreeInfo.WallFraming = WallFraming;
               TreeInfo.WindowFraming = WindowFraming;
               TreeInfo.DoorFraming = DoorFraming;

               TreeInfo.OpeningFraming = OpeningFraming;
               TreeInfo.LConnection = LConnection;
               TreeInfo.TConnection = TConnection;
               TreeInfo.FConnection = FConnection;
               TreeInfo.VConnection = VConnection;

               TreeInfo.Ridge = Ridge;
               TreeInfo.Nogging = Nogging;
               TreeInfo.Nogging2 = Nogging2;
               TreeInfo.VerticalNogging = VerticalNogging;
               TreeInfo.Brace = Brace;

               TreeInfo.CutOpenings = CutOpenings;
               TreeInfo.HorAdditionalElements = HorAdditionalElements;
               TreeInfo.VerAdditionalElements = VerAdditionalElements;
               TreeInfo.VertHolesElements = VertHolesElements;
               TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
               TreeInfo.DetailsOnStud = DetailsOnStud;
            }
         
      }
      /// <summary>
      /// Ft defaults to FloorFrame on a bare instance. ct has no initializer, so it starts at the
      /// enum's default value until a factory or SetTo sets it.
      /// </summary>
      FrameHostType _ft = FrameHostType.FloorFrame;
      ConfigurationType ct;
      public FrameHostType Ft { get => _ft;
         set => _ft = value; }
      public ConfigurationType Ct { get => ct;
         set => ct = value; }
      /// <summary>
      /// Node field initializers run before the body of the parameterless constructor and before
      /// any factory override. Every bare instance therefore starts with these captions, icons from
      /// the shared Tree folder, and the last two constructor arguments shown here.
      /// </summary>
      TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"),
      "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
       
      public TreeNodeInfoVM CommonSettings { get => _commonSettings;
         set => _commonSettings = value; }

      
      /// <summary>
      /// The literal 'Wall Framing' caption is replaced in the parameterless constructor, so it is
      /// never shown as is.
      /// </summary>
      TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing",
      "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");

      public TreeNodeInfoVM WallFraming { get => _wallFraming;
         set => _wallFraming = value; }
      TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"),
      "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");

      public TreeNodeInfoVM WindowFraming { get => _windowFraming;
         set => _windowFraming = value; }
      TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
      public TreeNodeInfoVM DoorFraming { get => _doorFraming;
         set => _doorFraming = value; }

      TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
      public TreeNodeInfoVM OpeningFraming { get => _openingFraming;
         set => _openingFraming = value; }

      
      TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
      public TreeNodeInfoVM LConnection { get => _lConnection;
         set => _lConnection = value; }
      TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
      public TreeNodeInfoVM TConnection { get => _tConnection;
         set => _tConnection = value; }

      /// <summary>
      /// The parameterless constructor replaces this 'globalCaptionFreeEndConnection' caption with
      /// the 'globalCaptionFConnection' key.
      /// </summary>
      TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
      public TreeNodeInfoVM FConnection { get => _fConnection;
         set => _fConnection = value; }

      TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
      public TreeNodeInfoVM VConnection { get => _vConnection;
         set => _vConnection = value; }


      TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
      public TreeNodeInfoVM Ridge { get => _ridge;
         set => _ridge = value; }

      TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"),
      "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
      public TreeNodeInfoVM Nogging { get => _nogging;
         set => _nogging = value; }
      /// <summary>
      /// Nogging2, VerticalNogging and the cut-opening, hole, details and additional-element nodes
      /// below pass the same third argument as Nogging, so that value does not tell them apart.
      /// SetTo with the tab collection matches tabs by fixed strings instead.
      /// </summary>
      TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
      public TreeNodeInfoVM Nogging2 { get => _nogging2;
         set => _nogging2 = value; }
      TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
      public TreeNodeInfoVM VerticalNogging { get => _verticalNogging;
         set => _verticalNogging = value; }
      TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"),
      "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
      
      public TreeNodeInfoVM CutOpenings { get => _cutOpenings;
         set => _cutOpenings = value; }

      TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
      public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements;
         set => _horAdditionalElements = value; }

      TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
      public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements;
         set => _vertHolesElements = value; }

      /// <summary>
      /// DetailsOnStud starts with the VerticalHoles.png icon and the same last argument as
      /// DetailsOnHorElements.
      /// </summary>
      TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
      public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud;
         set => _detailsOnStud = value; }

      TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"),
      "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
      public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements;
         set => _detailsOnHorElements = value; }
      TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"),
      "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
      public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements;
         set => _verAdditionalElements = value; }



      TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
      public TreeNodeInfoVM Brace { get => _brace;
         set => _brace = value; }

      /// <summary>
      /// Builds a default set for a host and material. A floor or roof host takes over the nodes,
      /// Ft and Ct of GetFloorInfo or GetRoofInfo through SetTo. Steel switches both horizontal
      /// nogging icons to Bridging.png. Any non-wall host then points both horizontal nogging icons
      /// into its own host folder.
      /// </summary>
      public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood  ) : this()
      {

         // Ft is set first, but SetTo overwrites it for any non-wall host. Any host other than
         // WallFrame and RoofFrame ends with Ft = FloorFrame.
         Ft = ft;
         if (ft != FrameHostType.WallFrame)
         {
            if (ft == FrameHostType.RoofFrame)
            {
               // This does not recurse only because GetRoofInfo and GetFloorInfo use the
               // parameterless constructor. Building them with this constructor and a non-wall
               // host would call back into it without end.
               GetRoofInfo().SetTo(this);
            }
            else
            {
               GetFloorInfo().SetTo(this);
            }
         }
         // Only steel changes Nogging's icon, tag and key. Nogging2's 'Bridging' key is set for
         // every material on the line after this block.
         if (mt == StructuralMaterialType.Steel)
         {
            _nogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
            _nogging.TAG = "Nogging";
            _nogging.PreviewResourceImage = "Bridging";
            _nogging2.ResourceImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
            _nogging2.TAG = "Nogging";
         }
         _nogging2.PreviewResourceImage = "Bridging";


         // Runs after the steel branch, so for a floor or roof host the host-folder icons replace
         // Bridging.png. The folder is the enum member's name, so RoofFrame gives
         // 'Tree\\RoofFrame\\Noging.png' and 'Tree\\RoofFrame\\ContinuousNoging.png'.
         if (ft != FrameHostType.WallFrame)
         {
            var addBefore = ft.ToString();
            _nogging.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "\\Noging.png";
            _nogging2.ResourceImage =  "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + addBefore + "\\ContinuousNoging.png";
         }
      }

      /// <summary>
      /// Runs before any factory override and reads global state as it is at that moment. The
      /// WallFraming caption depends on GLOBAL_STATE, not on the Ft that the host-type constructor
      /// later sets.
      /// </summary>
      public TreeNodesInfoVM()
      {
         // A host string S gives the caption 'S' followed by a space and the localized framing
         // word.
         _wallFraming.DisplayName =  GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
         // When GLOBAL_STATE reports a roof, a roof-specific caption replaces the one just built.
         if (GLOBAL_STATE.IsRoof())
         {
            _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
         }
         // Reassigns the connection captions. L, T and V get the same keys their fields already
         // use, and FConnection switches to 'globalCaptionFConnection'.
         LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
         TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
         VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
         FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
      }

      /// <summary>
      /// Returns a preview key built from a prefix chosen by Ct and Ft plus a fixed suffix. Window
      /// and opening tags share the window suffixes, and the door tag uses door suffixes. Any other
      /// tag is resolved by stud type alone, except bottom plates and nogging studs, which also
      /// read the tag. Stud types not listed for a window or door fall back to that node's stored
      /// key.
      /// </summary>
      public string GetPreviewImage(string tag, StudType studType)
      {
         // The prefix depends on the configuration. VerticalSiding gives 'VerticalSiding', WoodLog
         // and Siding give 'Log', and Batting gives 'Horizontal Nailer', space included. Wood
         // gives 'Floor' for any non-wall host, and every other case leaves the prefix empty.
         string befValue = "";
         switch (Ct)
         {
            case ConfigurationType.VerticalSiding: befValue = "VerticalSiding"; break;
            case ConfigurationType.WoodLog:
            case ConfigurationType.Siding: befValue = "Log"; break;
            case ConfigurationType.Batting: befValue = "Horizontal Nailer"; break;
            case ConfigurationType.Wood:
               // A Wood roof also gets 'Floor' here, not 'Roof'. For example, Ct Wood, Ft
               // RoofFrame, tag 'WindowFraming' and KingStud return
               // 'FloorWindowFraming_King_Studs'.
               var visFlor = Ft != FrameHostType.WallFrame;
               if (visFlor)
               {
                  befValue = "Floor";
               }
               break;
         }


         // Every branch of the switch below returns, so the return after the catch is reached only
         // if something inside throws, for example a null node.
         try
         {
            // A null tag matches no case and goes to the default branch.
            switch (tag)
            {
               case "OpeningFraming":
               case "WindowFraming":

                  switch (studType)
                  {
                     case StudType.HeaderStud: return befValue + "WindowFraming_Header";
                     case StudType.KingStud: return befValue + "WindowFraming_King_Studs";
                     case StudType.SillStud: return befValue + "WindowFraming_Sill";
                     case StudType.TrimmerStud: return befValue + "WindowFraming_Trimmer_Studs";
                     case StudType.TopTrimmerStud: return befValue + "WindowFraming_Top_Trimmer_Studs";
                     case StudType.BottomCripleStud: return befValue + "WindowFraming_Bottom_Cripple_Studs";
                     case StudType.TopCrippleStud: return befValue + "WindowFraming_Top_Cripple_Studs";
                     case StudType.BottomTrimmerStud: return befValue + "WindowFraming_Bottom_Trimmer_Studs";
                     // TopSupportHeaderStud shares the header suffix with HeaderStud.
                     case StudType.TopSupportHeaderStud: return befValue + "WindowFraming_Header";
                  }
                  // Stud types not handled above, such as TopStud, return the WindowFraming node's
                  // stored key with no prefix added, even when the tag is 'OpeningFraming'.
                  return WindowFraming.PreviewResourceImage;
               case "DoorFraming":

                  switch (studType)
                  {
                     case StudType.HeaderStud: return befValue + "DoorFraming_Header";
                     case StudType.KingStud: return befValue + "DoorFraming_King_Studs";
                     // Door sills reuse the window sill suffix, so a log tree gets
                     // 'LogWindowFraming_Sill'.
                     case StudType.SillStud: return befValue + "WindowFraming_Sill";
                     case StudType.TrimmerStud: return befValue + "DoorFraming_Trimmer_Studs";
                     case StudType.TopTrimmerStud: return befValue + "DoorFraming_Top_Trimmer_Studs";
                     case StudType.TopCrippleStud: return befValue + "DoorFraming_Top_Cripple_Studs";
                     // Bottom trimmer and bottom cripple studs break out of this switch and return
                     // the DoorFraming node's stored key.
                     case StudType.BottomTrimmerStud: break;
                     case StudType.BottomCripleStud: break;
                     case StudType.TopSupportHeaderStud: return befValue + "DoorFraming_Header";
                  }
                  return DoorFraming.PreviewResourceImage;
               // Any other tag lands here and is resolved mainly by stud type.
               default:
                  switch (studType)
                  {

                     case StudType.TopStud: return befValue + "WallFraming_Top_Plate";
                     // Bottom plates also look at the tag: 'Bottom_Plate_Cut' and
                     // 'Bottom_Plate__Not_Cut' pick those variants, and any other tag gives the
                     // plain bottom-plate key.
                     case StudType.BottomStud:
                        switch (tag)
                        {
                           case "Bottom_Plate_Cut": return befValue + "WallFraming_Bottom_Plate_Cut";
                           case "Bottom_Plate__Not_Cut": return befValue + "WallFraming_Bottom_Plate__Not_Cut";
                        }
                        return befValue + "WallFraming_Bottom_Plate";

                     // The tag itself becomes the suffix, so Ct WoodLog with tag 'Nogging' gives
                     // 'LogNogging'.
                     case StudType.NoggingStud: return befValue + tag;
                     case StudType.VerticalStud: return befValue + "WallFraming_Vertical_Stud";
                     // WallEndFEnd and every other stud type give the prefix plus 'OpeningFrame',
                     // for example 'VerticalSidingOpeningFrame'.
                     case StudType.WallEndFEnd:
                     default: return befValue + "OpeningFrame";
                  }
            }
         }
         catch
         {
         }
         // Reached only after an exception. Returns the OpeningFraming node's stored key without a
         // prefix.
         return OpeningFraming.PreviewResourceImage;
      }

      /// <summary>
      /// Copies the caption, the icon and, unless OPEN_ALL_TREE is set, the visibility of each node
      /// onto the first tab whose TAG equals a fixed string. Each lookup has its own try/catch, so
      /// a failing lookup skips only that node. A null collection makes every FirstOrDefault throw,
      /// so nothing is copied. A tag with no match yields null, which the private overload ignores.
      /// </summary>
      internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
      { 
         try
         {try
         {
            // FirstOrDefault stops at the first match, so later tabs with the same tag are left
            // unchanged. A null element met before the match makes the lambda throw, and that node
            // is skipped.
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
         }
         catch
         {
         }
         try
         {
            // A steel set may have changed Nogging's own TAG, but the lookup still uses the fixed
            // string 'Nogging'.
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
         }
         catch
         {
         }
         try
         {
            // Tabs tagged 'Bridging' and 'Bridging2' also receive the Nogging and Nogging2 data,
            // so trees using either naming are updated.
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
         }
         catch
         {
         }
         try
         {
            // The tab tag here is 'VerHoleElements', not the property name VertHolesElements.
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
         }
         catch
         {
         }
         try
         {
            SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
         }
         catch
         {
         }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Copies one node onto one tab. A null tab is ignored. A null node throws while its caption
      /// is being read, before anything is assigned, so the tab stays unchanged.
      /// </summary>
      private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
      {
         try
         {
            if (realNode != null)
            {
               realNode.Name = nodeInfo.DisplayName;
               realNode.ImageResourceName = nodeInfo.ResourceImage;
               // With OPEN_ALL_TREE set, the tab's own visibility is left as it is, so the hidden
               // flags chosen by the factories have no effect.
               if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
               {
                  realNode.IsVisible = nodeInfo.IsVisible;
               }
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Renames the rule-parameter providers under each tab using their stud type, Ct and the
      /// given material, falling back to each provider's GroupName. Nogging providers get a
      /// Roman-numeral suffix and nogging blocks get their index string. Double-tab opening
      /// providers also have their nested provider collections renamed the same way.
      /// </summary>
      public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
      {
         try
         {
            // A null collection leaves everything unchanged.
            if (treeTabs != null)
            {
               foreach (var tab in treeTabs)
               {
                  // A failure inside one tab stops renaming in that tab only, and the loop moves
                  // on to the next tab.
                  try
                  {
                     // Null tabs and tabs without a provider collection are skipped.
                     if (tab?.RuleParamProvider != null)
                     {
                        // Tabs tagged DetailsOnHorElements, VerHoleElements, DetailsOnStud,
                        // AdditionalDetails or HorAdditionalElements keep their providers' names
                        // untouched.
                        if (tab.TAG!= "DetailsOnHorElements" && tab.TAG != "VerHoleElements" && tab.TAG != "DetailsOnStud" && tab.TAG != "AdditionalDetails" && tab.TAG != "HorAdditionalElements")
                        {
                           foreach (var prov in tab.RuleParamProvider)
                           {
                              // A 'CustomDisplayName' provider is skipped entirely, including the
                              // nested pass below.
                              if (prov.TAG == "CustomDisplayName") continue;

                              // Providers with these three tags keep their display name, but the
                              // nested pass below still runs for them.
                              if (prov.TAG != "CustomHeaderSill" &&
                              prov.TAG != "JoinedOpeningBottomTrimmer" &&
                              prov.TAG != "JoinedTrimmerCustomType")
                              {
                                 // A provider whose StudsType is INVALID, or whose stud type
                                 // yields a blank name, keeps its GroupName as the base name.
                                 var defValue = GetTabName(Ct, prov.TAG, prov.GroupName, prov.StudsType, mt);
                                 if (prov is NoggingInfoVM nogging)
                                 {
                                    // The suffix is whatever GetRomanNumberFromIndexSkipFirst
                                    // returns for the nogging's Index, appended directly with no
                                    // separator.
                                    prov.DisplayName = defValue + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                 }
                                 else if (prov is NoggingBlockVm noggingBlock)
                                 {
                                    prov.DisplayName = defValue + noggingBlock.GetIndexString();
                                 }
                                 else
                                 {
                                    prov.DisplayName = defValue;
                                 }
                              }

                              // Double-tab providers hold further providers inside rule parameters
                              // whose ValueObject is a provider collection. Rule parameters
                              // holding any other value are passed over.
                              if (prov is DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                              {
                                 // A failure here stops only the nested renaming for this
                                 // provider. The outer loop continues with the next provider.
                                 try
                                 {
                                    foreach (var ruleParameter in doubleTabProvider.RuleParameters)
                                    {
                                       if (ruleParameter.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> nestedProviders)
                                       {
                                          if (nestedProviders != null)
                                          {
                                             foreach (var inProv in nestedProviders)
                                             {
                                                if (inProv != null)
                                                {
                                                   // Only 'CustomHeaderSill' and 'CustomDisplayName'
                                                   // are skipped at this level. The two joined-trimmer
                                                   // tags excluded at the outer level are renamed here.
                                                   if (inProv.TAG == "CustomHeaderSill" || inProv.TAG == "CustomDisplayName" ) continue;
                                                   // Nested providers are named by the same rules as
                                                   // outer ones, including the Roman-numeral and index
                                                   // suffixes.
                                                   var defInValue = GetTabName(Ct, inProv.TAG, inProv.GroupName, inProv.StudsType, mt);
                                                   if (inProv is NoggingInfoVM innerNogging)
                                                   {
                                                      inProv.DisplayName = defInValue + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(innerNogging.Index);
                                                   }
                                                   else if (inProv is NoggingBlockVm innerNoggingBlock)
                                                   {
                                                      inProv.DisplayName = defInValue + innerNoggingBlock.GetIndexString();
                                                   }
                                                   else
                                                   {
                                                      inProv.DisplayName = defInValue;
                                                   }
                                                }
                                             }
                                          }
                                       }
                                    }
                                 }
                                 catch
                                 {
                                 }
                              }
                           }
                        }
                     }
                  }
                  catch
                  {
                  }

               }
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Returns the stud-type name from StudTypeUtilities when the stud type is not INVALID and
      /// the result is not blank or whitespace. In every other case, including an exception, it
      /// returns defaultValue. tabTag is passed straight through to that lookup.
      /// </summary>
      private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt )
      {
         try
         {
            if (st != StudType.INVALID)
            {
               var newValue = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
               if (!string.IsNullOrWhiteSpace(newValue))
               {
                  return newValue;
               }
            }
         }
         catch
         {
         }
         // Callers pass the provider's GroupName as defaultValue, so a provider without a usable
         // stud-type name keeps its group caption.
         return defaultValue;
      }
   }
}
