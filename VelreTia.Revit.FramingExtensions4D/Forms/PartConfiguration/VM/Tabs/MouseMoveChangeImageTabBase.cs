/*
 * Base for configuration tabs whose 2D and 3D pictures follow the mouse. A subclass sets
 * BaseImagePath and BaseImageName and then calls SetDefaultImages, which fills TabInnerImage and
 * TabOutterImage. MouseEnterCommand swaps in variant pictures named by the hovered UiGroupCaption,
 * and MouseLeaveCommand restores the defaults. Every name passes through GetBaseImagePath, which
 * reads GLOBAL_STATE at each call, so the host type and steel tool at that moment decide the
 * folder.
 */
using System;
using System.Windows.Input;
using VelreTia.CommonControls.UI.TreeConfiguration.Classes;
using VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using VelreTia.Wpf.Extensions.Base;
using VelreTia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace VelreTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
  {
    public int SelectedTypeTabIndex { get; set; }
    
    /// <summary>
    /// Image names are appended directly to this value, so it has to end with a separator.
    /// </summary>
    public string BaseImagePath = "";
    
    public string BaseImageName = "";

    private ICommand _mouseEnterCommand;
    
    private ICommand _mouseLeaveCommand;
    
    public MouseMoveChangeImageTabBase() : base(null, null)
    {
    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove>  addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
    {
    }

    /// <summary>
    /// For BaseImageName CNC_Nailing_Tab1 this gives CNC_Nailing_Tab1_3D.png and
    /// CNC_Nailing_Tab1_2D.png after the folder.
    /// </summary>
    public void SetDefaultImages()
    { 
      SetSecondaryImage(""); 
      SetPrimaryImage(""); 
    }
    
    /// <summary>
    /// A null, empty or whitespace parameter gives the plain name. Any other value becomes a
    /// suffix, so A gives Name_3D_A.png.
    /// </summary>
    private void SetSecondaryImage(string parameter) 
    {
      if (String.IsNullOrWhiteSpace(parameter))
      {
        TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
      }
      else
      {
        TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
      }
    }

    /// <summary>
    /// Only the exact prefix made of the assembly root plus the images folder is replaced, so a
    /// path without it comes back unchanged. Example: …\Resources\Images\Tabs\CNC\ on a non-wall
    /// host without the steel tool becomes …\Resources\ImagesFloorWood\Tabs\CNC\.
    /// </summary>
    private string GetBaseImagePath()
    {
      var appName = $"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component";
      var targetResourths = @"\Forms\PartConfiguration\Resources\Images";
      
      // Paths under NonSheathingParts carry a longer prefix, so they are redirected inside their
      // own image set.
      if (BaseImagePath.Contains("NonSheathingParts"))
      {
        targetResourths = @"\Forms\PartConfiguration\Resources\NonSheathingParts\Images";
        if(GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.Wall)
        {
          if (GLOBAL_STATE.IsSteelTool())
          {
            return BaseImagePath.Replace($"{appName}{targetResourths}", $@"{appName}\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
          }
          
          return BaseImagePath.Replace($"{appName}{targetResourths}",$@"{appName}\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
        }
        
        // On a wall host only the steel tool redirects; otherwise the path stays as given through
        // the final return.
        if(GLOBAL_STATE.IsSteelTool())
        {
         return BaseImagePath.Replace($"{appName}{targetResourths}", $@"{appName}\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM"); 
        }
      }
      else
      {
        if(GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.Wall)
        {
          if (GLOBAL_STATE.IsSteelTool())
          {
            return BaseImagePath.Replace($"{appName}{targetResourths}", $@"{appName}\Forms\PartConfiguration\Resources\ImagesFloorMetal");
          }
          
          return BaseImagePath.Replace($"{appName}{targetResourths}",$@"{appName}\Forms\PartConfiguration\Resources\ImagesFloorWood");
        }

        if(GLOBAL_STATE.IsSteelTool())
        {
          return BaseImagePath.Replace($"{appName}{targetResourths}", $@"{appName}\Forms\PartConfiguration\Resources\ImagesM"); 
        }
      }
      
      return BaseImagePath;
    }

    /// <summary>
    /// Same rule as the 3D picture, with _2D in place of _3D and the result written to
    /// TabInnerImage.
    /// </summary>
    private void SetPrimaryImage(string parameter) 
    {
      if (String.IsNullOrWhiteSpace(parameter))
      {
        TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
      }
      else
      {
        TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
      }
    }
    
    /// <summary>
    /// Kept out of XML serialization. The command is created on first read, and a value set from
    /// outside replaces it.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public ICommand MouseEnterCommand
    {
      get
      {
        if (_mouseEnterCommand == null)
        {
          _mouseEnterCommand = new RelayCommandWithRS((param) => this.MouseEnter(param));
        }
        return _mouseEnterCommand;
      }
      set
      {
        _mouseEnterCommand = value;
      } 
    }

    [System.Xml.Serialization.XmlIgnore]
    public ICommand MouseLeaveCommand
    {
      get
      {
        if (_mouseLeaveCommand == null)
        {
          _mouseLeaveCommand = new RelayCommandWithRS((param) => this.MouseLeave(param));
        }
        return _mouseLeaveCommand;
      }
      set
      {
        _mouseLeaveCommand = value;
      }  
    }
    
    /// <summary>
    /// Only a UiGroupCaption changes the pictures, and each blank image name falls back to the
    /// plain picture. For example, DisplayImage A with no secondary gives Name_2D_A.png and
    /// Name_3D.png. Exceptions here are swallowed.
    /// </summary>
    private void MouseEnter(object param)
    {
      try
      {
        if (param != null)
        {
          if (param is UiGroupCaption settings)
          {
            if (!String.IsNullOrWhiteSpace(settings.DisplayImage))
            {
              SetPrimaryImage(settings.DisplayImage);
            }
            else
            {
              SetPrimaryImage("");
            }

            if (!String.IsNullOrWhiteSpace(settings.DisplayImageSecondary))
            {
              SetSecondaryImage(settings.DisplayImageSecondary);
            }
            else
            {
              SetSecondaryImage(""); 
            }
          } 
        }
      }
      catch {}
    }
    
    /// <summary>
    /// Ignores its argument and undoes any MouseEnter variant.
    /// </summary>
    private void MouseLeave(object param)
    {
      SetDefaultImages(); 
    }
  }
}
