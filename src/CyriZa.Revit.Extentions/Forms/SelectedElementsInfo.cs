/*
 * Holds a snapshot of one selected Revit element: its id, insertion point and host, plus optional
 * facing and hand orientation vectors and a rotation value, all readable and writable through
 * properties.
 */
using Autodesk.Revit.DB;

namespace CyriZa.Revit.Extentions.Forms {
    public class SelectedElementsInfo {

        ElementId _id;
        XYZ _insertionPoint;
        Element _host;
        /// <summary>
        /// Stays null when the three-argument constructor is used, so callers must check both
        /// orientation properties before reading them.
        /// </summary>
        XYZ? _facingOrientation;
        XYZ? _handOrientation;
        /// <summary>
        /// Defaults to 0 with the short constructor, so a zero value cannot tell "no rotation" from
        /// "not recorded".
        /// </summary>
        double _rotation;

        public XYZ? HandOrientation {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ? FacingOrientation {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        public double Rotation {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host {
            get { return _host; }
            set { _host = value; }
        }

        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host) {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        
        /// <summary>
        /// Fills every field, storing the orientation vectors exactly as passed.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation) {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint {
            get { return _insertionPoint; }
            set { this._insertionPoint = value; }
        }

        public ElementId Id {
            get { return _id; }
            set { this._id = value; }
        }
    }
}
