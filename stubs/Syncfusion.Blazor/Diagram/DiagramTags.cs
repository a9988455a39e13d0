// Stand-in for Syncfusion's declarative diagram tags: each hands what it declares to the diagram it stands in.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.Diagram
{
    public abstract class ChildContentComponent : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) => builder.AddContent(0, ChildContent);
    }

    public class DiagramNodes : ChildContentComponent { }

    public class DiagramConnectors : ChildContentComponent { }

    public class DiagramAnnotations : ChildContentComponent { }

    public class ImageContentComponent : ChildContentComponent { }

    public class DiagramTemplates : ComponentBase
    {
        [CascadingParameter] private SfDiagramComponent Diagram { get; set; }
        [Parameter] public RenderFragment<Node> NodeTemplate { get; set; }
        [Parameter] public RenderFragment<Annotation> AnnotationTemplate { get; set; }

        protected override void OnInitialized()
        {
            Diagram.NodeTemplate = NodeTemplate;
            Diagram.AnnotationTemplate = AnnotationTemplate;
            Diagram.Refresh();
        }
    }

    public class DiagramNode : ComponentBase
    {
        [CascadingParameter] private SfDiagramComponent Diagram { get; set; }
        [Parameter] public string ID { get; set; }
        [Parameter] public double OffsetX { get; set; }
        [Parameter] public double OffsetY { get; set; }
        [Parameter] public double Width { get; set; }
        [Parameter] public double Height { get; set; }
        [Parameter] public DiagramObjectCollection<ShapeAnnotation> Annotations { get; set; } = new DiagramObjectCollection<ShapeAnnotation>();
        [Parameter] public RenderFragment Shape { get; set; }

        protected override void OnInitialized()
        {
            Diagram.Nodes.Add(new Node { ID = ID, OffsetX = OffsetX, OffsetY = OffsetY, Width = Width, Height = Height, Annotations = Annotations, Content = Shape });
            Diagram.Refresh();
        }
    }

    public class DiagramConnector : ChildContentComponent
    {
        [CascadingParameter] internal SfDiagramComponent Diagram { get; set; }
        [Parameter] public string ID { get; set; }
        [Parameter] public string SourceID { get; set; }
        [Parameter] public string TargetID { get; set; }
        internal Connector Connector { get; private set; }

        protected override void OnInitialized()
        {
            Connector = new Connector { ID = ID, SourceID = SourceID, TargetID = TargetID };
            Diagram.Connectors.Add(Connector);
            Diagram.Refresh();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<DiagramConnector>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", ChildContent);
            builder.CloseComponent();
        }
    }

    public class DiagramAnnotationSetting : ComponentBase
    {
        [CascadingParameter] private DiagramConnector Owner { get; set; }
        [Parameter] public string Content { get; set; }

        protected override void OnInitialized()
        {
            Owner.Connector.Annotations.Add(new Annotation { Content = Content });
            Owner.Diagram.Refresh();
        }
    }
}

namespace Syncfusion.Blazor.Diagram.Internal
{
    // Imported by two pages, nothing in it used.
    internal class Marker { }
}
