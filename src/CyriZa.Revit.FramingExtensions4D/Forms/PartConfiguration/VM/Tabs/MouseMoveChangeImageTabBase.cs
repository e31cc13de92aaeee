/*
 * Base class for configuration tree tabs whose preview pictures change while the pointer moves
 * over grouped captions. A subclass constructor sets BaseImagePath and BaseImageName, then calls
 * SetDefaultImages, which builds TabInnerImage as a _2D picture and TabOutterImage as a _3D
 * picture. Each build first passes BaseImagePath through GetBaseImagePath, which swaps the Images
 * folder for a floor or steel variant according to the global host type and IsSteelTool.
 * MouseEnterCommand switches the pictures to the suffixes named by a hovered UiGroupCaption, and
 * MouseLeaveCommand restores the defaults.
 */
using System;
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Wpf.Extensions.Base;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public int SelectedTypeTabIndex { get; set; }
        /// <summary>
        /// Every subclass shown here uses this constructor, which passes null for both the add and
        /// the remove action.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// A folder URI ending in a backslash. Image names are appended to it with no separator, so
        /// this field and BaseImageName must be set before SetDefaultImages runs, or the paths are
        /// built from the field defaults.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";

        /// <summary>
        /// Rebuilds both pictures with no suffix, for example CNC_Mark_Tab_2D.png and
        /// CNC_Mark_Tab_3D.png under the adjusted folder. MouseLeave calls it to undo a hover.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// Builds the name from the folder, BaseImageName, "_3D" and an optional suffix. With
        /// MembraneNailing_Tab and suffix A, the result is MembraneNailing_Tab_3D_A.png; a null or
        /// whitespace suffix gives MembraneNailing_Tab_3D.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }
        }
        /// <summary>
        /// Replaces the resource root in BaseImagePath with a variant chosen from the host type and
        /// the tool kind. For example, a wall host using the steel tool turns
        /// ...Resources\Images\Tabs\CNC\ into ...Resources\ImagesM\Tabs\CNC\, while a non-wall host
        /// gets ImagesFloorMetal or ImagesFloorWood. The global state is read on every call, so the
        /// folder can differ between construction and a later hover.
        /// </summary>
        private string GetBaseImagePath()
        {
            string cnfStandartImageBase = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";
            // Paths under NonSheathingParts have their own Images root, so the replacements in
            // this branch match that root instead of the shared one.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                cnfStandartImageBase = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                
                if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.FrameHostType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(cnfStandartImageBase, "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(cnfStandartImageBase, "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                    }
                }
                else if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(cnfStandartImageBase, "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                }
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.FrameHostType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(cnfStandartImageBase, "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(cnfStandartImageBase, "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                    }
                }
                else if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(cnfStandartImageBase, "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                }
            }
            // Reached for a wall host without the steel tool. In the other cases, a path that does
            // not contain the chosen root also comes back unchanged, because Replace finds nothing
            // to swap.
            return BaseImagePath;
        }

        /// <summary>
        /// Uses the same naming as SetSecondaryImage, with "_2D", and writes TabInnerImage.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {

                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }
        }
        /// <summary>
        /// Created on first read and reused afterwards; a value assigned through the setter
        /// replaces it. XmlIgnore keeps the command out of XML serialization of the tab.
        /// </summary>
        private System.Windows.Input.ICommand _mouseEnterCommand;
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Input.ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                {
                    _mouseEnterCommand = new RelayCommandWithRS(param =>
                    {
                        MouseEnter(param);
                    });
                }
                return _mouseEnterCommand;
            }
            set
            {
                _mouseEnterCommand = value;
            }
        }
        private System.Windows.Input.ICommand _mouseLeaveCommand;
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Input.ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS(param =>
                    {
                        MouseLeave(param);
                    });
                }
                return _mouseLeaveCommand;
            }
            set
            {
                _mouseLeaveCommand = value;
            }
        }
        /// <summary>
        /// Acts only when the parameter is a UiGroupCaption; null or any other type leaves the
        /// pictures unchanged. Each picture is handled on its own, so a caption with DisplayImage
        /// set and DisplayImageSecondary blank shows its 2D variant alongside the default 3D
        /// picture. Any exception raised here is caught and discarded.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    if (param is UiGroupCaption element)
                    {
                        if (!string.IsNullOrWhiteSpace(element.DisplayImage))
                        {
                            SetPrimaryImage(element.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }
                        if (!string.IsNullOrWhiteSpace(element.DisplayImageSecondary))
                        {
                            SetSecondaryImage(element.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch { }


        }
        /// <summary>
        /// Ignores its parameter and returns both pictures to the defaults, whichever caption was
        /// hovered.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
