/*
 * Renders a diagram page at the site root showing two image nodes joined by one connector.
 * OnInitialized fills the nodes collection and adds to connectors, and BuildRenderTree hands both
 * to an SfDiagramComponent placed as the ChildContent of SvgHolder. Each node comes from
 * createNode, which looks up its image path in nodeImage and gives it four ports and a label.
 * OnInitialized then overrides the fill colour and height that createNode set.
 */
namespace Positioning.Pages
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Positioning.Components;
    using Syncfusion.Blazor.Diagram;

    [Route("/")]
    public class Index : ComponentBase
    {
        SfDiagramComponent diagram;

        /// <summary>
        /// Stays null until OnInitialized assigns it; Blazor runs OnInitialized before the first
        /// render, so BuildRenderTree receives the filled collection.
        /// </summary>
        private Syncfusion.Blazor.Diagram.DiagramObjectCollection<Syncfusion.Blazor.Diagram.Node> nodes;

        private Syncfusion.Blazor.Diagram.DiagramObjectCollection<Syncfusion.Blazor.Diagram.Connector> connectors = new Syncfusion.Blazor.Diagram.DiagramObjectCollection<Syncfusion.Blazor.Diagram.Connector>();

        /// <summary>
        /// Maps the content key given to createNode to an image path; the same key also becomes the
        /// node's label text.
        /// </summary>
        private Dictionary<string, string> nodeImage = new Dictionary<string, string>()
        {
            { "Virtual_Cable", "images/Virtual_Cable.svg" },
            { "AS Router", "images/AS_Router.svg" },
        };

        /// <summary>
        /// Sequence numbers 0 to 7 are fixed literals so Blazor's diffing can match each frame
        /// across renders; they must stay unique and unchanged.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<SvgHolder>(0);
            __builder.AddAttribute(1, "ChildContent", (RenderFragment)(__childBuilder =>
            {
                __childBuilder.OpenComponent<SfDiagramComponent>(2);
                __childBuilder.AddAttribute(3, "Nodes", nodes);
                __childBuilder.AddAttribute(4, "Width", "100%");
                __childBuilder.AddAttribute(5, "Height", "1000px");
                __childBuilder.AddAttribute(6, "Connectors", connectors);
                // Assigns the created component instance to the diagram field; the "as" cast
                // leaves it null if the instance is not an SfDiagramComponent.
                __childBuilder.AddComponentReferenceCapture(7, component => diagram = component as SfDiagramComponent);
                __childBuilder.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        protected override void OnInitialized()

        {

            nodes = new Syncfusion.Blazor.Diagram.DiagramObjectCollection<Syncfusion.Blazor.Diagram.Node>();

            // The IDs node1 and node2 must match the connector's SourceID and TargetID below, and
            // each content key must exist in nodeImage or createNode throws KeyNotFoundException.
            nodes.Add(createNode("node1", 100, 100, "Virtual_Cable"));

            nodes.Add(createNode("node2", 400, 100,  "AS Router"));

            // Replaces the style createNode set, so both nodes use #006be6 instead of #00a69c.
            nodes[0].Style = new Syncfusion.Blazor.Diagram.ShapeStyle()

                {

                Fill = "#006be6",

                    StrokeColor = "white",

                };

            nodes[1].Style = new Syncfusion.Blazor.Diagram.ShapeStyle()

            {

                Fill = "#006be6",

                StrokeColor = "white",

            };

            // Only Height is overridden, so each node ends up 75 wide and 600 tall.
            nodes[0].Height = 600;
            nodes[1].Height = 600;

            // No SourcePortID or TargetPortID is given, so the connector joins the nodes
            // themselves rather than any of their named ports.
            connectors.Add

                (

                    new Syncfusion.Blazor.Diagram.Connector()

                    {

                        ID = "connector1",

                        SourceID = "node1",

                        TargetID = "node2"

                    }

                );

        }

        /// <summary>
        /// Builds a 75 by 75 image node at (offx, offy); content picks both the image, through
        /// nodeImage, and the label, and an unknown key throws before any node is returned.
        /// </summary>
        public Syncfusion.Blazor.Diagram.Node createNode(string id, double offx, double offy, string content)

        {

            return new Syncfusion.Blazor.Diagram.Node()

            {

                ID = id,

                    OffsetX = offx,

                    OffsetY = offy,
                    Height = 75,

                    Width = 75,
                    Shape = new Syncfusion.Blazor.Diagram.ImageShape

                    {

                    Type = Syncfusion.Blazor.Diagram.NodeShapes.Image,

                        Source = nodeImage[content],

                    },

                    Style = new Syncfusion.Blazor.Diagram.ShapeStyle()

                    {

                        Fill = "#00a69c",

                        StrokeColor = "white",

                    },

                    Ports = new Syncfusion.Blazor.Diagram.DiagramObjectCollection<Syncfusion.Blazor.Diagram.PointPort>(new List<Syncfusion.Blazor.Diagram.PointPort>

                    {

                        new Syncfusion.Blazor.Diagram.PointPort()

                        {

                            // Offsets are fractions of the node's bounds: (0, 0.5) is the middle
                            // of the left edge, and port2, port3 and port4 sit at the right, top
                            // and bottom middles. Every node gets the same four IDs, so a port ID
                            // identifies a port only within its own node.
                            ID="port1",

                            Offset=new Syncfusion.Blazor.Diagram.DiagramPoint(){X=0, Y=0.5},

                            Visibility=Syncfusion.Blazor.Diagram.PortVisibility.Connect

                        },

                        new Syncfusion.Blazor.Diagram.PointPort()

                        {

                            ID="port2",

                            Offset=new Syncfusion.Blazor.Diagram.DiagramPoint(){X=1 ,Y=0.5},

                            Visibility=Syncfusion.Blazor.Diagram.PortVisibility.Connect

                        },

                         new Syncfusion.Blazor.Diagram.PointPort()

                        {

                            ID="port3",

                            Offset=new Syncfusion.Blazor.Diagram.DiagramPoint(){X=0.5, Y=0},

                            Visibility=Syncfusion.Blazor.Diagram.PortVisibility.Connect

                        },

                        new Syncfusion.Blazor.Diagram.PointPort()

                        {

                            ID="port4",

                            Offset=new Syncfusion.Blazor.Diagram.DiagramPoint(){X=0.5, Y=1},

                            Visibility=Syncfusion.Blazor.Diagram.PortVisibility.Connect

                        },

                    }),

                    Annotations = new Syncfusion.Blazor.Diagram.DiagramObjectCollection<Syncfusion.Blazor.Diagram.ShapeAnnotation>
                    {
                           new Syncfusion.Blazor.Diagram.ShapeAnnotation()
                           {
                                 // Y=2 is twice the node height measured from its top, so the
                                 // label sits one node height below the bottom edge; for a 75-high
                                 // node that is 150 down from the top.
                                 Content = content,
                                 Offset = new Syncfusion.Blazor.Diagram.DiagramPoint(){X=0.5, Y=2},
                           },
                    }
            };

        }
    }
}
