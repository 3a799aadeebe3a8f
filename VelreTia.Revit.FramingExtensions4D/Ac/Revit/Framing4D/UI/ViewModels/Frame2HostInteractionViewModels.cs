/*
 * Holds the serializable description of a frame configuration and of a host element type for the
 * framing UI. FrameConfigurationBase carries name, identifier, configuration type and structural
 * material, and GetNone builds a placeholder entry from the NONE configuration type. The
 * smart-walls subclass adds a thickness that lives only at run time. HostObjAttributesInfoExtended
 * wraps a Revit host type, renders its preview image on demand and shows curtain-wall settings
 * only for curtain wall types. Members marked XmlIgnore are derived values or live Revit data, so
 * XML serialization does not write them.
 */
using System;
using System.Xml.Serialization;
using VelreTia.Common.Model;
using VelreTia.CommonControls.UI;
using VelreTia.CommonControls.UI.DisplayModel;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using VelreTia.ElementUtils.ElementTypeUtils;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBase
    {
        #region Properties

        private string _name;
        private string _displayName;
        private string _guid;
        private ConfigurationType _ct;

        public ConfigurationType Ct
        {
            get => _ct;
            set => _ct = value;
        }

        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Falls back to Name when no display name was set or it is blank, so a blank display name
        /// never reaches the UI. Because it is XmlIgnore, it must be set again after
        /// deserialization.
        /// </summary>
        [XmlIgnore]
        public string DisplayName
        {
            get => string.IsNullOrWhiteSpace(_displayName) ? Name : _displayName;
            set => _displayName = value;
        }

        public string Guid { get => _guid; set => _guid = value; }
        #endregion

        /// <summary>
        /// Defaults to wood, and the parameterless constructor keeps that default unless a
        /// serialized value replaces it.
        /// </summary>
        public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

        public FrameConfigurationBase()
        {
        }

        public FrameConfigurationBase(string name, string guid, ConfigurationType configurationType,
            int structuralMaterialType, string displayName = null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            try
            {
                StrMaterialType = (StructuralMaterialType)structuralMaterialType;
            }
            catch (Exception)
            {

            }
            _displayName = displayName;
        }

        /// <summary>
        /// The placeholder uses identifier "-1", ConfigurationType.NONE and material value 0, and
        /// takes its name from the enum's description.
        /// </summary>
        public static FrameConfigurationBase GetNone()
        {
            return new FrameConfigurationBase(GetNoneString(), "-1", ConfigurationType.NONE, 0);
        }

        public static string GetNoneString()
        {
            return EnumHellper.GetDescription(ConfigurationType.NONE);
        }
    }

    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {

        /// <summary>
        /// Not serialized, so a deserialized instance keeps -1 until a thickness is assigned.
        /// </summary>
        [XmlIgnore]
        public double ThicknessApi = -1;
        public FrameConfigurationBaseSmartWalls()
        {
        }

        public FrameConfigurationBaseSmartWalls(string name, string guid, ConfigurationType configurationType, int structuralMaterialType, double thicknessApi) : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }
    }

    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        public HostObjAttributesInfoExtended() { }

        private System.Windows.Media.Imaging.BitmapSource _previewImage;

        [XmlIgnore] public System.Windows.Media.Imaging.BitmapSource PreviewImage
        {
            get
            {
                // Built on first read and then cached. With no host type, or when the result is
                // not a BitmapSource, it returns null and the next read tries again.
                if (_previewImage == null && FrameHostType != null)
                {
                    _previewImage = ElementTypeUtils.GetPreviewImage(FrameHostType, new System.Drawing.Size(256, 256), new System.Drawing.Size(32, 32)) as System.Windows.Media.Imaging.BitmapSource;
                }

                return _previewImage;
            }
            set => _previewImage = value;
        }

        [XmlIgnore]
        public HostObjAttributes FrameHostType { get; set; }

        [XmlIgnore]
        public System.Windows.Visibility IsCurtainWallSettingsVisible
        {
            get
            {
                // Visible only when the host type is a wall type of curtain kind. Floors, roofs
                // and all other walls collapse the curtain settings.
                if (FrameHostType is WallType wallType)
                {
                    if (wallType.Kind == WallKind.Curtain)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }

                return System.Windows.Visibility.Collapsed;
            }
        }
        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }
        /// <summary>
        /// FrameHostType is stored here as well as passed to the base, because the preview and
        /// curtain checks read this property.
        /// </summary>
        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
        {
            CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            FrameHostType = frameHostType;
        }
    }
}
