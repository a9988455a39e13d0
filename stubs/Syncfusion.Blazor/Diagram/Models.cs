// Stand-in for Syncfusion's diagram models: only the members the pages use.
using Microsoft.AspNetCore.Components;

namespace Syncfusion.Blazor.Diagram
{
    /// <summary>
    /// A plain List in this stub, so adding or removing items raises no change notice, unlike
    /// Syncfusion's collection, which is observable.
    /// </summary>
    public class DiagramObjectCollection<T> : List<T>
    {
        public DiagramObjectCollection() { }

        public DiagramObjectCollection(IEnumerable<T> items) : base(items) { }
    }

    public class Node
    {
        public string ID { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Shape Shape { get; set; }
        public ShapeStyle Style { get; set; } = new ShapeStyle();
        public DiagramObjectCollection<PointPort> Ports { get; set; } = new DiagramObjectCollection<PointPort>();
        public DiagramObjectCollection<ShapeAnnotation> Annotations { get; set; } = new DiagramObjectCollection<ShapeAnnotation>();
        // The content a DiagramNode declares in its Shape fragment.
        internal RenderFragment Content { get; set; }
    }

    public class NodeGroup : Node
    {
        public string[] Children { get; set; } = Array.Empty<string>();
        public DiagramThickness Padding { get; set; } = new DiagramThickness();
    }

    public class Connector
    {
        public string ID { get; set; }
        public string SourceID { get; set; }
        public string TargetID { get; set; }
        public DiagramObjectCollection<Annotation> Annotations { get; set; } = new DiagramObjectCollection<Annotation>();
    }

    public enum NodeShapes { Image, Basic, Ellipse }

    public class Shape
    {
        public NodeShapes Type { get; set; }
    }

    public class ImageShape : Shape
    {
        public string Source { get; set; }
    }

    public class BasicShape : Shape { }

    public class ShapeStyle
    {
        public string Fill { get; set; } = "white";
        public string StrokeColor { get; set; } = "black";
        public double Opacity { get; set; } = 1;
    }

    public class TextStyle
    {
        public string Color { get; set; } = "black";
        public string Fill { get; set; }
        public string StrokeColor { get; set; }
    }

    public class Annotation
    {
        public string ID { get; set; } = "";
        public string Content { get; set; }
        public TextStyle Style { get; set; } = new TextStyle();
        public bool UseTemplate { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
    }

    public class ShapeAnnotation : Annotation
    {
        public DiagramPoint Offset { get; set; } = new DiagramPoint { X = 0.5, Y = 0.5 };
    }

    public class DiagramPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class PointPort
    {
        public string ID { get; set; }
        public DiagramPoint Offset { get; set; }
        public PortVisibility Visibility { get; set; }
    }

    public enum PortVisibility { Connect }

    public class DiagramThickness
    {
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
    }

    public enum HorizontalAlignment { Center }

    public enum VerticalAlignment { Center }

    public class SizeChangedEventArgs
    {
        public object NewValue { get; set; }
        public object OldValue { get; set; }
        public object Element { get; set; }
    }
}
