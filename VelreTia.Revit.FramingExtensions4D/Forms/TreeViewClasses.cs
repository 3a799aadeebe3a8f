/*
 * Builds the view model behind a settings window that shows a tree of nodes, each holding tabs,
 * and keeps each tab's picture in step with the current smart assemblies settings.
 * SmartAssembliesTreeWindowVM takes the shared settings object and subscribes its SettingsChangeed
 * handler to change events on that object and on several of its parts. It then builds four tree
 * nodes from lists of tab providers and runs one refresh. Each refresh walks every node and tab
 * and, through reflection, calls any public RefreshTabImages method with the same settings object.
 * The providers here build an image name from a base name plus short suffix codes taken from the
 * settings, and TreeNodeInfoVM is a plain holder for a node's name, images and tag.
 */
using VelreTia.Common;
using VelreTia.CommonControls.UI.TreeConfiguration.Classes;
using VelreTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Configuration;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using VelreTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using VelreTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using VelreTia.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI.Events;
using Prism.Events;
using System.ComponentModel;


namespace VelreTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain data holder with no base type and no change notification, so a value set after a view
    /// has bound to it is not pushed to that view.
    /// </summary>
    public class TreeNodeInfoVM
    {

        private string _displayName;

        private string _resourceImage;
        private string _previewResourceImage;
        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        /// <summary>
        /// Starts as true, so a node is shown unless something sets this to false.
        /// </summary>
        private bool _isVisible = true;

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }


        public string DisplayName
        {
            get
            {
                return _displayName; ;
            }

            set
            {
                _displayName = value;
            }
        }
        public string ResourceImage
        {

            get
            {
                return _resourceImage;
            }
            set
            {
                _resourceImage = value;
            }
        }
        /// <summary>
        /// Public field rather than a property; it starts as an empty string and the constructor
        /// overwrites it with the passed tag.
        /// </summary>
        public string TAG = "";
        /// <summary>
        /// Stores the four arguments exactly as given, with no checks, so null names or image
        /// strings are kept as null.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource, string tag,string previewImageResource)
        {
            _displayName = name; _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            this.TAG = tag;
        }
    }
    /// <summary>
    /// Tree window view model that owns the shared settings and rebuilds tab images whenever a
    /// watched setting changes.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument {     get;      set; }

        /// <summary>
        /// The constructor replaces this default instance with the settings that are passed in.
        /// </summary>
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        public SmartAssembliesSettingsVM SAS
        {
            get
            {
                return _sas;
            }

            set
            {
                _sas = value;
            }
        }

        /// <summary>
        /// The same settings object goes to the base class and into SAS, so the tree and the image
        /// refresh both work from one shared instance.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas,  IEventAggregator eventAggregator = null) : base(sas)
        {
            // The aggregator is stored on the settings before any subscription is made, and it
            // stays null when the caller omits it.
            sas._eventAggregator = eventAggregator;

            _sas = sas;
            _sas.PropertyChanged += new PropertyChangedEventHandler(SettingsChangeed);

            // If MainElementPriorities or its Priorities collection is missing, the exception is
            // swallowed and construction goes on without that subscription.
            try
            { _sas.MainElementPriorities.Priorities.ItemPropertyChanged += new PropertyChangedEventHandler(SettingsChangeed); }
            catch { }

            // These events go to the visibility object's own handler rather than to the window's
            // SettingsChangeed, so visibility changes do not trigger an image refresh.
            _sas.VisibilityMainElement.PropertyChanged += new PropertyChangedEventHandler(_sas.VisibilityMainElement.SettingsChangeed);
            _sas.VisibilityMainElement.PropertyChanged += new PropertyChangedEventHandler(_sas.VisibilityMainElement.SettingsChangeed);

            _sas.MainElementSplitOnEquality.PropertyChanged += new PropertyChangedEventHandler(SettingsChangeed);
            // Only the priority entries in the list at this moment are subscribed; entries added
            // later raise no refresh.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += new PropertyChangedEventHandler(SettingsChangeed));
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += new PropertyChangedEventHandler(SettingsChangeed);
           
            // Runs after every subscription is in place, and its final refresh call sets the first
            // images from the settings as they were loaded.
            TestInit();
        }

        /// <summary>
        /// Builds the four top nodes in display order (main element geometry with six tabs, then
        /// smart dimensions, dimensioning priority and note positioning with one tab each) and then
        /// runs one refresh.
        /// </summary>
        private void TestInit()
        {

            CommonDimensioningInViewTabProvider commonDimensioningInView = new CommonDimensioningInViewTabProvider();

            DimensioningRulesTabProvider dimensioningRules = new DimensioningRulesTabProvider();

            NonStandartCutsTabProvider nonStandartCuts = new NonStandartCutsTabProvider();

            StandartCutsTabProvider standartCuts = new StandartCutsTabProvider();

            OpeningsTabProvider openings = new OpeningsTabProvider();

            MeSlitOnEqualityTabProvider meSlitOnEquality = new MeSlitOnEqualityTabProvider();




            string p0name = "Main Element Geometry";

            // The order of the Add calls is the order in which the tabs are held in the node.
            ObservableCollectionEx <ITreeViewTabProvider> providers = new ObservableCollectionEx<ITreeViewTabProvider>();
            providers.Add(commonDimensioningInView);
            
            providers.Add(dimensioningRules);
            providers.Add(nonStandartCuts);
            providers.Add(standartCuts);
            providers.Add(openings);
            providers.Add(meSlitOnEquality);
            TreeViewNodeProvider p0 = new TreeViewNodeProvider(p0name,providers , "MainElementGeometry");
            // Pack URI naming an image resource built into this assembly.
            p0.ImageResourceName= "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";



            SmartDimensioningTabProvider smartDimensioning = new SmartDimensioningTabProvider();

 
            string p1name = "Smart Dimensions";

            ObservableCollectionEx<ITreeViewTabProvider> providers2 = new ObservableCollectionEx<ITreeViewTabProvider>();
            providers2.Add(smartDimensioning);
 
            TreeViewNodeProvider p1 = new TreeViewNodeProvider(p1name, providers2, "SmartDimensions");
            p1.ImageResourceName = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";



            // TreeNodes comes from the base class; nodes appear in the order they are added.
            TreeNodes.Add(p0);
            TreeNodes.Add(p1);



            DimensionPriorityTabProvider dimensionPriority = new DimensionPriorityTabProvider();
            string p2name = "Dimensioning Priority & Notes";

            ObservableCollectionEx<ITreeViewTabProvider> providers3 = new ObservableCollectionEx<ITreeViewTabProvider>();
            providers3.Add(dimensionPriority);

            TreeViewNodeProvider p2 = new TreeViewNodeProvider(p2name, providers3, "DimPriority");
            p2.ImageResourceName = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";

            this.TreeNodes.Add(p2);


            NotePositioningTabProvider notePositioning = new NotePositioningTabProvider();
            string p3name = "Note Positioning";

            ObservableCollectionEx<ITreeViewTabProvider> providers4 = new ObservableCollectionEx<ITreeViewTabProvider>();
            providers4.Add(notePositioning);

            TreeViewNodeProvider p3 = new TreeViewNodeProvider(p3name, providers4, "DimPriority");
            p3.ImageResourceName = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";

            this.TreeNodes.Add(p3);


            // SettingsChangeed reads neither sender nor event args, so passing nulls is enough to
            // force a first full refresh.
            SettingsChangeed(null, null);
        }
        /// <summary>
        /// Finds a public method named RefreshTabImages on each tab by reflection and calls it with
        /// SAS. Tabs without such a method are skipped through the null-conditional call. The inner
        /// catch keeps one failing tab, such as one with an overloaded method whose name lookup is
        /// ambiguous, from stopping the rest. The outer catch ends the walk quietly if a node is
        /// not a TreeViewNodeProvider and the cast fails.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (TreeViewNodeProvider node in this.TreeNodes)
                {
                    foreach (ITreeViewTabProvider c in node.TabsProvider)
                    {
                        try
                        {
                            c.GetType().GetMethod("RefreshTabImages")?.Invoke(c, new object[] { SAS });

                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

    }

    /// <summary>
    /// Tab for dimensioning priority. It changes its side image, rather than its inner image, to
    /// show which priority entry is selected.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            this.TAG = "DimensioningPriority";
            this.DisplayName = "Dimensioning Priority and Notes";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            this.TabInnerImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }


        /// <summary>
        /// Uses the first priority entry with IsSelected set and adds that entry's two-letter code
        /// to the side image name. For example, a selected WindowSill entry gives
        /// DimensionPrioritySideWS.png, and no selected entry keeps DimensionPrioritySide.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "DimensionPrioritySide";

                try
                {
                    var selectedPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected == true);
                    if(selectedPriority!=null)
                    switch (selectedPriority.Item)
                    {
                            case DimensionableItemType.HorizontalStandartElement: resource += "HE"; break;
                            case DimensionableItemType.OpeningsOrCuts: resource += "OO"; break;
                            case DimensionableItemType.HorizontalHangingFramingElement: resource += "HH"; break;
                            case DimensionableItemType.TotalDimension: resource += "TD"; break;
                            case DimensionableItemType.StandartGroupCut: resource += "SC"; break;
                            case DimensionableItemType.NonStandartGroupCut: resource += "NC"; break;
                            case DimensionableItemType.RegularBlocking: resource += "RB"; break;
                            case DimensionableItemType.OpeningCut:resource += "HE"; break;
                            case DimensionableItemType.WindowSill: resource += "WS"; break;
                            case DimensionableItemType.Platform: resource += "PC"; break;
                            // Item types not listed here leave the base name unchanged.
                            default: break;
                        }


                }
                catch { }

                this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + resource + ".png";
            }
            catch { }
        }
    }

    /// <summary>
    /// Tab for note positioning. Its inner image name encodes the underline sides and the
    /// corner-joining option.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            this.TAG = "NotesPositioning";
            this.DisplayName = "Note Positioning";
            this.TabOutterImage = "pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        
        }


        /// <summary>
        /// Side codes are added only when PutNoteUnderlines is on, always in the order T, B, L, R,
        /// followed by C for joined corners. For example, underlines on, top and right set and
        /// corners joined give NotePositioningTRC.png. With underlines off, the side flags are
        /// ignored.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string resource = "NotePositioning";

                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) { resource += "T"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom) { resource += "B"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft) { resource += "L"; }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight) { resource += "R"; }
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    resource += "C";
                }
                resource += ".png";
                  this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + resource;
            }
            catch { }
        }
    }


    /// <summary>
    /// Holds two private defaults, a node name and a tab name, and exposes no members.
    /// </summary>
    public class OpeningsSettings 
    {


        string CurrentNode = "Main";
        string CurrentTab = "InView";
        public OpeningsSettings()
        {
        }
    }
   
}
