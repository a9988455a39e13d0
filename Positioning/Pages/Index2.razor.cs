using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Hosting;
using Microsoft.JSInterop;
using Syncfusion.Blazor.Diagram;
using System;
using System.Drawing;
using static System.Runtime.InteropServices.JavaScript.JSType;

namespace Positioning.Pages
{
    [Route("/group")]
    public partial class Index2
    {
        /// <summary>
        /// Node collection handed to the diagram; OnInitialized replaces the instance the
        /// constructor creates, so only nodes added after that call are kept.
        /// </summary>
        private DiagramObjectCollection<Node> nodes;
        private NodeGroup group1;
        private NodeGroup mastergroup;
        [Inject]
        private IWebHostEnvironment _env { get; set; }

        public Index2()
        {
            nodes = new DiagramObjectCollection<Node>();

            // Group bounds wrap the children plus 40 on each side: node1, 60 wide and centred at
            // 100, spans 70 to 130, so group1 spans 30 to 170.
            group1 = new NodeGroup()
            {
                ID = "group1",
                Style = new ShapeStyle()
                {
                    Fill = "yellow"
                },

                Padding = new DiagramThickness()
                {
                    Left = 40,
                    Right = 40,
                    Top = 40,
                    Bottom = 40
                },
            };
            // Outer group that names group1 as its child by ID; OnInitialized leaves it out of
            // nodes, and AddNodesToGroup is what adds it.
            mastergroup = new NodeGroup()
            {
                ID = "mastergroup",
                Style = new ShapeStyle()
                {
                    Fill = "green"
                },
                
                Padding = new DiagramThickness()
                {
                    Left = 40,
                    Right = 40,
                    Top = 40,
                    Bottom = 40
                },
            };
        }

        protected override void OnInitialized()
        {
            nodes = new DiagramObjectCollection<Node>();
            //A group model
              var node1 = createNode("node1", 100, 100, "Node1");
              // Children are given as node IDs, not node objects, so each listed ID has to match
              // the ID of a node in the collection.
              group1.Children = new[] { "node1" };
              mastergroup.Children = new[] { "group1" };

            
          
            // node1 is added ahead of group1, which names it as a child.
            nodes.Add(node1);
            nodes.Add(group1);
            AddImageNodes();

       

        }

        /// <summary>
        /// Builds a 60 by 60 ellipse whose offsets set its centre, labelled with the given text.
        /// </summary>
        public Node createNode(string id, double offx, double offy, string content)
        {
            return new Node()
            {
                ID = id,
                OffsetX = offx,
                OffsetY = offy,
                Height = 60,
                Width = 60,
                Shape = new BasicShape() { Type = Syncfusion.Blazor.Diagram.NodeShapes.Ellipse },
                Annotations = new DiagramObjectCollection<ShapeAnnotation>()
                {
                    new ShapeAnnotation
                    {
                        // Every node from createNode reuses this annotation ID, so it only tells
                        // annotations apart within a single node.
                        ID = "annotation1",
                        Content = content,
                        Style = new TextStyle{ Color= "black", Fill ="transparent",StrokeColor = "None"}
                    }
                }

            };
        }

        private void AddNodesToGroup()
        {
            // With mastergroup added, it wraps group1 and, through it, node1.
            nodes.Add(mastergroup);
           
        }
    }
}
