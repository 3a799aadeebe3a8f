// Stand-in for Revit's API (Revit is the host program and is not here): elements, ids and points,
// only the members that the built code calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    public class XYZ
    {
        const double Tolerance = 1e-9;
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source) =>
            Math.Abs(X - source.X) <= Tolerance && Math.Abs(Y - source.Y) <= Tolerance && Math.Abs(Z - source.Z) <= Tolerance;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
    }

    public class Element
    {
        public ElementId Id { get; set; }
        public Document Document { get; set; }
        public virtual string Name { get; set; }
    }

    /// <summary>The elements of one model.</summary>
    public class Document
    {
        internal List<Element> Elements { get; } = [];
    }

    public class View : Element
    {
        public View(Document document, string name)
        {
            Document = document;
            Name = name;
            document.Elements.Add(this);
        }

        /// <summary>Refuses a name that another view of the document holds, as Revit does.</summary>
        public override string Name
        {
            get => base.Name;
            set
            {
                if (Document.Elements.Any(e => e != this && e is View && e.Name == value))
                    throw new ArgumentException($"The name \"{value}\" is already in use.");
                base.Name = value;
            }
        }
    }

    public class ElementType : Element
    {
        /// <summary>No renderer stands in for Revit here, so no type has a preview image.</summary>
        public Bitmap GetPreviewImage(Size size) => null;
    }

    public class HostObjAttributes : ElementType { }

    public enum WallKind { Basic, Curtain }

    public class WallType : HostObjAttributes
    {
        public WallKind Kind { get; set; }
    }
    public class FamilySymbol : ElementType { }
    public class Dimension : Element { }
    public class IndependentTag : Element { }

    public abstract class Curve
    {
        public abstract XYZ GetEndPoint(int index);
    }

    public class Line : Curve
    {
        readonly XYZ[] _ends;
        Line(XYZ start, XYZ end) { _ends = [start, end]; }
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
        public override XYZ GetEndPoint(int index) => _ends[index];
    }
}
