/*
 * Defines tab providers for the CNC part of the part configuration tree, plus a fluent builder for
 * tabs that can be added and removed. Each image tab constructor sets a TAG, a localized caption,
 * an image folder and a base image name. It then calls SetDefaultImages from
 * MouseMoveChangeImageTabBase to compute its pictures, so the folder and name must be set before
 * that call. The builder works differently: chained setters store values, and Build copies them
 * into a new TreeViewTabProviderWithAddRemove.
 */
using CyriZa.CommonControls.UI.TreeConfiguration.Classes;
using CyriZa.Revit.FramingExtensions4D.Classes.Utils;
using CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using CyriZa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace CyriZa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// InitNew starts an instance, and each Set method stores one value and returns the same
    /// builder so calls can be chained. Build reads whatever is stored at the moment it is called.
    /// </summary>
    public class AddRemoveConfigurationTabBuilder
    {
        /// <summary>
        /// Preset to a CNC 2D picture, so a built tab has an inner image even if SetTabInnerImage
        /// is never called.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        private string _tagName;
        private string _displayName;
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        /// <summary>
        /// These two are passed to the provider's constructor in Build rather than set as
        /// properties. They stay null unless SetAddTabAction or SetRemoveTabAction is called.
        /// </summary>
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        /// <summary>
        /// Untyped; Build assigns it to the provider's Data property.
        /// </summary>
        private object _dataContext;

        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            this._tagName = tagName;

            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            this._displayName = displayName;

            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            this._tabInnerImage = tabInnerImage;

            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            this._addTabAction = action;

            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            this._removeTabAction = action;

            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            this._dataContext = dataContext;

            return this;
        }

        /// <summary>
        /// Creates a new provider on every call, so one builder can produce several tabs. Setter
        /// calls made after a Build do not change tabs already built.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = this._tagName,
                DisplayName = this._displayName,
                TabInnerImage = this._tabInnerImage,
                TabOutterImageVisible = this._tabOutterImageVisible,
                GroupBoxDisplayName = this._groupBoxDisplayName,
                Data = this._dataContext,
            };
        }
    }

    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            // The caption and the group box title are both looked up with the same localization
            // key.
            DisplayName =  FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName =  FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");

            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }
    }

    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// The caller supplies a localization key and default pair for the caption and another for
        /// the group box title, so one class serves several wordings.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName =  FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName =  FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
    /// <summary>
    /// Built the same way as InteriorSheatingNailingTab, including the CNC_Nailing_Tab1 pictures;
    /// only the TAG differs.
    /// </summary>
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName =  FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName =  FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }

    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            // With a wall host and the wood tool, the default pictures resolve to
            // CNC_Mark_Tab_2D.png and CNC_Mark_Tab_3D.png in the CNC folder.
            TAG = "ElementIdNameConfigTab";
            DisplayName =  FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }

    /// <summary>
    /// Sets the same TAG, caption key and images as ElementIdNameConfigTab. Its RefreshTabImages
    /// takes AdvancedConfigVM instead of SheathingConfigurationVM.
    /// </summary>
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName =  FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }


    }

    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {

        public MembraneNailingConfigTab()
        {
            // Its pictures use the MembraneNailing_Tab base name in the shared CNC folder.
            TAG = "MembraneNailingConfigTab";
            DisplayName =  FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            // The default pictures are NailersMarking_Tab_2D.png and NailersMarking_Tab_3D.png
            // from the CNC folder.
            TAG = "NailersMarkingConfigTab";
            DisplayName =  FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");

            BaseImagePath = "pack://application:,,,/CyriZa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }


    }
}
