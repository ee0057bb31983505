// Plain stand-in for the Revit host's database API (Autodesk.Revit.DB). Revit is not rebuilt here:
// only the types and members that this project calls, written from its callers, plus what a test
// needs to build them.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long id) { Value = id; }
        public long Value { get; }
        public override string ToString() => Value.ToString();
    }

    /// <summary>A model: it holds its elements and hands out their ids.</summary>
    public class Document
    {
        private long _nextId = 1;
        internal readonly List<Element> Elements = new List<Element>();

        internal ElementId Add(Element element)
        {
            Elements.Add(element);
            return new ElementId(_nextId++);
        }
    }

    public class Parameter
    {
        private object _value;
        public Parameter(string name) { Name = name; }
        public string Name { get; }
        public bool Set(string value) { _value = value; return true; }
        public string AsString() => _value as string;
    }

    public class Element
    {
        private readonly Dictionary<string, Parameter> _parameters = new Dictionary<string, Parameter>();
        private string _name;

        /// <summary>An element of the given document, with the named parameters it carries.</summary>
        public Element(Document document, params string[] parameterNames)
        {
            Document = document;
            Id = document.Add(this);
            foreach (var name in parameterNames) _parameters[name] = new Parameter(name);
        }

        public Document Document { get; }
        public ElementId Id { get; }

        public virtual string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>The parameter of that name, or null when the element has none.</summary>
        public Parameter LookupParameter(string name) =>
            _parameters.TryGetValue(name, out var parameter) ? parameter : null;
    }

    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }

        /// <summary>The host renders previews; this stand-in has none to give.</summary>
        public Bitmap GetPreviewImage(Size pixelSize) => null;
    }

    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document) : base(document) { }
    }

    public enum WallKind { Basic, Curtain }

    public class WallType : HostObjAttributes
    {
        public WallType(Document document, WallKind kind) : base(document) { Kind = kind; }
        public WallKind Kind { get; }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document) : base(document) { }
    }

    /// <summary>A view's name is unique in its document: taking another view's name throws.</summary>
    public class View : Element
    {
        public View(Document document, string name) : base(document) { base.Name = name; }

        public override string Name
        {
            get => base.Name;
            set
            {
                foreach (var other in Document.Elements)
                {
                    if (other != this && other is View && other.Name == value)
                        throw new ArgumentException("The name \"" + value + "\" is already in use.");
                }
                base.Name = value;
            }
        }
    }

    public class Dimension : Element
    {
        public Dimension(Document document) : base(document) { }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document) { }
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source, double tolerance) =>
            Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;

        public override string ToString() =>
            string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
    }

    public abstract class Curve
    {
        private readonly XYZ[] _ends;
        protected Curve(XYZ start, XYZ end) { _ends = new[] { start, end }; }
        public XYZ GetEndPoint(int index) => _ends[index];
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }
        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType { Wood, Steel, Concrete }
}
