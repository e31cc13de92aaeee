/*
 * Holds the display name, image paths, tag and visibility flag for one tree node. Values are set
 * through the constructor and plain properties, and no change notifications are raised.
 */
using System.ComponentModel;
using System.Windows;
using Microsoft.Win32;

namespace CyriZa.Revit.FramingExtensions4D.Forms
{
    public class TreeNodeInfoVM
    {
        string _displayName;
        string _resourceImage;
        string _previewResourceImage;
     



        public string PreviewResourceImage { get => _previewResourceImage; set => _previewResourceImage = value; }
        /// <summary>
        /// The backing field is declared further down and starts as true, so every new node is
        /// visible until the flag is set to false.
        /// </summary>
        public bool IsVisible { get => _isVisible; set => _isVisible = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string ResourceImage { get => _resourceImage; set => _resourceImage = value; }

        bool _isVisible = true;
        public string TAG = "";
        /// <summary>
        /// Copies the four arguments into the fields unchanged. A null name or path is stored as it
        /// is.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource,string tag, string previewImageResource)
        {
            _displayName = name;
            
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
           
        }


    }
}
